/*
 * Checks the field validation rules and the image dialog's error reporting. The first test builds
 * a rule chain and single rules directly, calls Validate with a null first argument and the raw
 * value, then reads the reported ErrorText. The second sets the dialog's Source and reads
 * HasErrors, GetErrors and Validate, then checks how a set of errors rolls up to one ErrorType.
 * The tests share no state.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Image;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using ErrorType = Com.Torsatra.ServiceManager.UIComponents.WPF.Validation.ErrorType;
using DevExpress.XtraEditors.DXErrorProvider;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.UIComponents
{
    public class ValidationTests
    {
        /// <summary>
        /// The chain that the editors layout builds for a field stops at the first broken rule and
        /// shows its text; length, format and range rules leave an empty field to the required rule.
        /// </summary>
        [Fact]
        public void Field_rules_report_the_first_broken_rule()
        {
            // Rule order matters: each value is checked against these rules top to bottom, and the
            // first failure's text is reported.
            var nameRules = new ChainValidationRule(new List<ValidationRule>
            {
                new RequiredValidationRule(),
                new ASCIIValidationRule(),
                new RequiredLengthRangeValidationRule("Name", 3, 5),
                new RegExValidationRule("[a-z]+") { ErrorText = "Lower case only" }
            });

            Assert.False(nameRules.Validate(null, "  "));
            Assert.Equal("Value is required", nameRules.ErrorText);
            // Two characters pass the required and ASCII rules but fall below the minimum of 3.
            Assert.False(nameRules.Validate(null, "ab"));
            Assert.Equal("Name must be from 3 to 5 characters long", nameRules.ErrorText);
            // Four characters pass the length rule, so the upper-case X must fail the pattern;
            // this only holds if the whole value has to match, since "abc" alone would match.
            Assert.False(nameRules.Validate(null, "abcX"));
            Assert.Equal("Lower case only", nameRules.ErrorText);
            // The non-ASCII character fails the ASCII rule before length or pattern are checked.
            Assert.False(nameRules.Validate(null, "abcé"));
            Assert.True(nameRules.Validate(null, "abcd"));

            var countRule = new MinMaxValidationRule(1, 31);
            // A null value passes, leaving emptiness to a required rule.
            Assert.True(countRule.Validate(null, null));
            Assert.True(countRule.Validate(null, 31));
            // The string is read as the number 32, above the maximum of 31; text that is not a
            // number fails too.
            Assert.False(countRule.Validate(null, "32"));
            Assert.False(countRule.Validate(null, "many"));
            Assert.False(new RequiredLengthValidationRule("Code", 4).Validate(null, "123"));
            Assert.False(new PositiveValidationRule().Validate(null, 0m));
        }

        /// <summary>
        /// The image dialog accepts only a web address as source, and a set of errors is a warning
        /// only when each of them is.
        /// </summary>
        [Fact]
        public void Dialog_errors_follow_the_view_model_rules()
        {
            var image = new HtmlImageViewModel();
            image.Create();

            image.Source = "ftp://files/banner.png";
            Assert.True(image.HasErrors);
            Assert.Equal(new object[] { "Source URL is invalid" }, image.GetErrors(nameof(image.Source)));

            image.Source = "https://cdn.example/banner.png";
            Assert.False(image.HasErrors);
            Assert.True(image.Validate());

            image.Source = " ";
            Assert.False(image.Validate());

            var warnings = new ValidationErrors(new[] { new ValidationError(ErrorType.Warning, "soon"), new ValidationError(ErrorType.Warning, "late") });
            // The error built without a type counts as an Error, so the mixed set reports Error.
            var mixed = new ValidationErrors(new[] { new ValidationError(ErrorType.Warning, "soon"), new ValidationError("wrong") });
            Assert.Equal(ErrorType.Warning, warnings.ErrorType);
            Assert.Equal(ErrorType.Error, mixed.ErrorType);
        }
    }
}
