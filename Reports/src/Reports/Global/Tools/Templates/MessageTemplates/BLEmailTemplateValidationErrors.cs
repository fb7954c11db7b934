/*
 * The validation result for one language, with a separate error collection for each template
 * field: sender, recipient, subject and body. The repository's ValidateMailTemplateTexts call
 * declares this as its result type. Each collection is converted by GetErrors from the matching
 * transport array.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates
{
    internal class BLEmailTemplateValidationErrors
    {
        private readonly ICollection<BLEmailTemplateValidationError> fromEmailErrors;
        private readonly ICollection<BLEmailTemplateValidationError> fromNameErrors;
        private readonly BLBaseGUID language;
        private readonly ICollection<BLEmailTemplateValidationError> subjectErrors;
        private readonly ICollection<BLEmailTemplateValidationError> textErrors;
        private readonly ICollection<BLEmailTemplateValidationError> toNameErrors;
        private readonly ICollection<BLEmailTemplateValidationError> toEmailErrors;

        protected BLEmailTemplateValidationErrors(TEmailTemplateValidationErrors errors, IServer server)
        {
            language = TLConverterBase.GetBaseGUID(errors.language);
            fromEmailErrors = GetErrors(errors.fromEmailErrors);
            fromNameErrors = GetErrors(errors.fromNameErrors);
            subjectErrors = GetErrors(errors.subjectErrors);
            textErrors = GetErrors(errors.textErrors);
            toNameErrors = GetErrors(errors.toNameErrors);
            toEmailErrors = GetErrors(errors.toEmailErrors);
        }

        /// <summary>
        /// Returns null, not an empty list, for a null or empty array, so callers must test each
        /// property for null before reading Count. An array of two transport errors gives a list of
        /// two BLEmailTemplateValidationError objects in the same order.
        /// </summary>
        private static ICollection<BLEmailTemplateValidationError> GetErrors(TEmailTemplateValidationError[] tErrors)
        {
            if (CollectionUtils.IsEmpty(tErrors))
            {
                return null;
            }
            ICollection<BLEmailTemplateValidationError> errors = new List<BLEmailTemplateValidationError>(tErrors.Length);
            foreach (TEmailTemplateValidationError tError in tErrors)
            {
                errors.Add(new BLEmailTemplateValidationError(tError));
            }
            return errors;
        }

        public ICollection<BLEmailTemplateValidationError> FromEmailErrors
        {
            get { return fromEmailErrors; }
        }

        public ICollection<BLEmailTemplateValidationError> FromNameErrors
        {
            get { return fromNameErrors; }
        }

        public BLBaseGUID Language
        {
            get { return language; }
        }

        public ICollection<BLEmailTemplateValidationError> SubjectErrors
        {
            get { return subjectErrors; }
        }

        public ICollection<BLEmailTemplateValidationError> TextErrors
        {
            get { return textErrors; }
        }

        public ICollection<BLEmailTemplateValidationError> ToNameErrors
        {
            get { return toNameErrors; }
        }

        public ICollection<BLEmailTemplateValidationError> ToEmailErrors
        {
            get { return toEmailErrors; }
        }
    }
}
