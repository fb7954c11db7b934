/*
 * View model for the image dialog: caption, source URL, pixel width and height, link target and
 * alignment. Create or Edit must be called before showing it; both fill the alignment list and
 * choose the caption. Only Source is validated: it must not be blank and must pass the URL
 * validator.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Image
{
    public class HtmlImageViewModel : DialogViewModel
    {
        /// <summary>
        /// Captions for the two modes: Create uses the first and Edit the second.
        /// </summary>
        private const string ADD_NEW_IMAGE = "Add new image";
        private const string EDIT_IMAGE = "Edit image";

        private readonly UrlValidator urlValidator;

        private string caption;
        private int? imageHeight;
        private int? imageWidth;
        private string source;
        private string href;
        private HtmlImageAlignment selectedAlignment;
        /// <summary>
        /// Filled by Init with every HtmlImageAlignment value.
        /// </summary>
        private ObservableCollection<HtmlImageAlignment> alignments;

        public HtmlImageViewModel()
        {
            urlValidator = new UrlValidator();

            Alignments = new ObservableCollection<HtmlImageAlignment>();
        }

        public string Caption
        {
            get => caption;
            set => SetPropertyValue(ref caption, value, () => Caption);
        }

        public int? ImageHeight
        {
            get => imageHeight;
            set => SetPropertyValue(ref imageHeight, value, () => ImageHeight);
        }

        public int? ImageWidth
        {
            get => imageWidth;
            set => SetPropertyValue(ref imageWidth, value, () => ImageWidth);
        }

        public string Source
        {
            get => source;
            set => SetPropertyValue(ref source, value, () => Source);
        }

        public string Href
        {
            get => href;
            set => SetPropertyValue(ref href, value, () => Href);
        }

        public HtmlImageAlignment SelectedAlignment
        {
            get => selectedAlignment;
            set => SetPropertyValue(ref selectedAlignment, value, () => SelectedAlignment);
        }

        public ObservableCollection<HtmlImageAlignment> Alignments
        {
            get => alignments;
            private set => SetPropertyValue(ref alignments, value, () => Alignments);
        }

        /// <summary>
        /// Each call appends every enum value, in declaration order, to the existing list.
        /// </summary>
        private void Init()
        {
            foreach (var alignment in typeof(HtmlImageAlignment).GetEnumValues().Cast<HtmlImageAlignment>())
            {
                Alignments.Add(alignment);
            }

            // The first enum value is the default; the edit path then overwrites it with the
            // shape's alignment.
            SelectedAlignment = Alignments.First();
        }

        public void Create()
        {
            Init();

            Caption = ADD_NEW_IMAGE;
        }

        public void Edit()
        {
            Init();

            Caption = EDIT_IMAGE;
        }

        /// <summary>
        /// Source is the only property checked; every other name yields no errors.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Source):
                {
                    // A blank source gives the "empty" error, and a non-blank one that fails the
                    // validator gives the "invalid" error.
                    if (!string.IsNullOrWhiteSpace(Source))
                    {
                        if (!urlValidator.Validate(Source))
                        {
                            yield return new ValidationError("Source URL is invalid", false);
                        }
                    }
                    else
                    {
                        yield return new ValidationError("Source URL cant be empty", false);
                    }

                    break;
                }
            }
        }
    }
}
