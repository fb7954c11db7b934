/*
 * Binds a TagTokenFilter to a DevExpress TokenEdit. Setting Value keeps the filter, starts an
 * asynchronous load of used tags as token suggestions, and shows the tags as comma text. Reading
 * Value re-parses the editor text into that same filter object and returns it. The getter
 * therefore needs the setter to have run first.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
    class TagTokenGUIConverter : SimpleEditGUIConverter<TagTokenFilter, TokenEdit>
    {
        private readonly UsedTagsRepository usedTagsRepository;
        public TagTokenGUIConverter(UsedTagsRepository usedTagsRepository)
        {
            this.usedTagsRepository = usedTagsRepository;
            control = new TokenEdit();
            control.Properties.NullText = Resources.NULL_TEXT;
            DevExpressControlHelper.InitTokenEdit(control);
            Init();
        }

        private TagTokenFilter value;

        public override TagTokenFilter Value
        {
            get
            {
                // The editor text is split on ',' and trimmed, and the result replaces the Tags of
                // the filter last passed to the setter.
                value.Tags = StringUtils.SplitAndTrim(control.EditText, ',');
                return value;
            }
            set
            {
                this.value = value;
                AddTokenItems();
                // A null or empty tag array shows NullText rather than an empty string.
                control.EditValue = value.Tags != null && value.Tags.Any() ? StringUtils.GetCommaSeparatedUniqueString(value.Tags) : null;
            }
        }

        /// <summary>
        /// The setter starts this without awaiting it, so suggestions can arrive after the text is
        /// shown. Errors are reported here because an async void method has no caller to observe
        /// them.
        /// </summary>
        private async void AddTokenItems()
        {
            try
            {
                ListCallResult<string> result = await usedTagsRepository.LoadUsedTags();
                // A failed load adds no suggestions and raises no error.
                if (result.IsLoaded)
                {
                    DevExpressControlHelper.AddTokens(result.Value, control);
                }
            }
            catch (System.Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }
    }
}
