/*
 * Provides the medal actions: create, from the server tree or from a grid, plus edit, delete and
 * deactivate. Create and edit go through a subclass of MedalActionLogicBase. That class fills a
 * MedalBean with session defaults and shows a MedalForm. When the form calls bean.Save, the logic
 * copies the bean into a BLMedal, converts its images to PNG, and sends it with the subclass's
 * SaveMethod. The result comes back through bean.OnSaveCompleted. Edit also loads the existing
 * medal after the form is open and reports through bean.OnLoadCompleted. Delete asks for
 * confirmation before it calls the server.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards
{
    /// <summary>
    /// Opens the create-medal flow from the server tree. CreateMedalGridAction runs the same logic
    /// from a grid selection, using only the selected object's server.
    /// </summary>
    class CreateMedalAction : ServerTreeAction
    {
        protected override string Permission
        {
            get { return "Create medal"; }
        }

        public override string GetCaption()
        {
            return "Create medal";
        }

        protected override void Execute(IServer server)
        {
            new CreateMedalActionLogic(server).Call();
        }
    }

    abstract class MedalActionLogicBase
    {
        /// <summary>
        /// Stays null until a subclass sets it: create does so in Save, and edit does so when the
        /// medal has loaded. The base Save dereferences it, so it must be set first.
        /// </summary>
        protected BLMedal medal;
        protected readonly IServer server;

        protected MedalActionLogicBase(IServer server)
        {
            this.server = server;
            // Wires the virtual Save into the bean, so the subclass override runs whenever the
            // form triggers a save. bean is already created here, because field initializers run
            // before the constructor body.
            bean.Save = Save;
        }

        protected abstract MethodId SaveMethod { get; }

        protected readonly MedalBean bean = new MedalBean();

        /// <summary>
        /// Each call replaces LocalizedInfos with an empty dictionary and maps the three session
        /// medal-type ids to their labels. The type defaults to Medal, and Icon is marked as the
        /// icon type.
        /// </summary>
        protected void InitBean()
        {
            BLSessionData session = SessionDataCache.Instance[server];
            bean.DefaultLanguageId = session.Options.DefaultLanguageId;
            bean.Languages = AllDictionaries.Instance.GetDictionary("SYNTH_LANGUAGES", server);
            bean.LocalizedInfos = new Dictionary<BLBaseGUID, MedalBean.LocalizedInfo>();
            ServerConstants.BLMedalTypes medalTypes = session.Constants.MedalTypes;
            bean.MedalTypes = new Dictionary<BLBaseGUID, string>
            {
                [medalTypes.Icon] = "Icon (placed on balloon)",
                [medalTypes.Medal] = "Medal (placed in tooltip)",
                [medalTypes.PrivateMedal] = "Private Medal (visible only to owner)"
            };
            bean.IconType = medalTypes.Icon;
            bean.SelectedType = medalTypes.Medal;
        }

        /// <summary>
        /// Null data or data with no content is returned unchanged. So is an image whose format is
        /// already PNG, which comes back as the same instance. Any other image, for example a JPEG,
        /// is decoded and encoded again as PNG in a new ImageData.
        /// </summary>
        static ImageData ToPngFormat(ImageData data)
        {
            if (null == data?.Content)
                return data;

            var stream = new MemoryStream(data.Content);
            var image = System.Drawing.Image.FromStream(stream);
            if (image.RawFormat.Equals(ImageFormat.Png))
                return data;

            stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);

            return new ImageData(stream.ToArray());
        }

        protected virtual void Save()
        {
            medal.Active = bean.Activate;
            medal.Weight = bean.Weight;
            medal.BigImage = ToPngFormat(bean.BigImage);
            medal.SmallImage = ToPngFormat(bean.SmallImage);
            medal.MedalType = bean.SelectedType;

            // Both maps are cleared before they are refilled, so a language emptied in the form
            // disappears. Each language is checked separately: one with a name but an empty
            // description gets only a Names entry.
            medal.Names.Clear();
            medal.Descriptions.Clear();
            foreach (var locInfo in bean.LocalizedInfos)
            {
                if( !String.IsNullOrEmpty( locInfo.Value.Name ) )
                    medal.Names[locInfo.Key] = locInfo.Value.Name;
                if( !String.IsNullOrEmpty( locInfo.Value.Desciption ) )
                    medal.Descriptions[locInfo.Key] = locInfo.Value.Desciption;
            }

            // The save runs asynchronously, and its outcome is relayed to the bean through
            // OnSaveCompleted.
            SimplifiedServiceCall.AsyncCall( SaveMethod, server, new object[] { medal.CreateTransport() }, OnSaveCompleted );
        }

        void OnSaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            // If no handler is attached, the result is dropped without error.
            bean.OnSaveCompleted?.Invoke(eventArgs.IsLoaded);
        }
    }

    class CreateMedalActionLogic : MedalActionLogicBase
    {
        public CreateMedalActionLogic(IServer server)
            : base(server)
        {
        }

        public void Call()
        {
            InitBean();
            bean.OperationType = OperationType.Create;
            // A new medal starts active, with weight 1000 and the Medal type.
            bean.Weight = 1000;
            bean.SelectedType = SessionDataCache.Instance[server].Constants.MedalTypes.Medal;
            bean.Activate = true;
            Control form = new MedalForm( bean );
            form.Text = Resources.CREATE_MEDAL;
            form.Show();
        }

        protected override MethodId SaveMethod
        {
            get { return MethodIdCM.CREATE_MEDAL; }
        }

        protected override void Save()
        {
            // A new BLMedal is created on each Save, so every save from this form builds the medal
            // from the bean alone.
            medal = new BLMedal( server );
            base.Save();
        }
    }

    class CreateMedalGridAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Create medal";
        }

        protected override string Permission
        {
            get { return "Create medal"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            new CreateMedalActionLogic(selectedObject.Server).Call();
        }
    }

    class EditMedalAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit medal";
        }

        protected override string Permission
        {
            get { return "Edit medal"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            new EditMedalActionLogic(selectedObject.Guid, selectedObject.Server).Call();
        }
    }

    class EditMedalActionLogic : MedalActionLogicBase
    {
        readonly BLBaseGUID medalId;

        public EditMedalActionLogic( BLBaseGUID medalId, IServer server )
            : base(server)
        {
            this.medalId = medalId;
        }

        /// <summary>
        /// The form opens before the medal data arrives. The bean is filled later in OnMedalLoaded,
        /// and OnLoadCompleted tells the form when that has happened.
        /// </summary>
        public void Call()
        {
            InitBean();
            bean.OperationType = OperationType.Edit;
            Control form = new MedalForm( bean );
            form.Text = Resources.EDIT_MEDAL_DIALOG;
            form.Show();

            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_MEDAL, server, new object[] { TLConverter.PrepareGuid(medalId) }, typeof(BLMedal), OnMedalLoaded);
        }

        protected override MethodId SaveMethod
        {
            get { return MethodIdCM.UPDATE_MEDAL; }
        }

        void OnMedalLoaded(object sender, AsyncCallEventArgs eventArgs )
        {
            // If the load fails, medal stays null and nothing is copied, but OnLoadCompleted is
            // still raised with false.
            if (eventArgs.IsLoaded)
            {
                medal = CollectionUtils.GetFirstElement<BLMedal>(eventArgs.Objects);
                bean.Activate = medal.Active;
                bean.Weight = medal.Weight;
                bean.SmallImage = medal.SmallImage;
                bean.BigImage = medal.BigImage;
                bean.SelectedType = medal.MedalType;


                // Uses the union of languages found in names and descriptions. With names for en
                // and de and a description only for en, de gets its name and an empty description.
                foreach (var locKey in medal.Names.Keys.Concat(medal.Descriptions.Keys).Distinct())
                {
                    string name = medal.Names.ContainsKey(locKey) ? medal.Names[locKey] : string.Empty;
                    string description = medal.Descriptions.ContainsKey(locKey) ? medal.Descriptions[locKey] : string.Empty;
                    bean.LocalizedInfos[locKey] = new MedalBean.LocalizedInfo(name, description);
                }
            }

            bean.OnLoadCompleted?.Invoke(eventArgs.IsLoaded);
        }
    }

    class DeleteMedalAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Delete";
        }

        protected override string Permission
        {
            get { return "Delete medal"; }
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast requires the selected row to be a BLMedalListItem, and its Name is used in
            // the confirmation question.
            var medal = (BLMedalListItem)selectedObject;
            // Any answer other than Yes cancels the deletion before the server is called.
            if (MessageHelper.ShowQuestionMessage(
                string.Format(Resources.Q_DELETE_MEDAL, medal.Name)) != DialogResult.Yes)
                return;

            // No completion callback is passed, so the outcome of the deletion is not handled
            // here.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.DELETE_MEDAL, medal.Server, new object[] { TLConverter.PrepareGuid(medal.Guid) });
        }
    }

    /// <summary>
    /// Passes false to the shared base constructor and adds only a caption and a permission.
    /// </summary>
    class DeactivateMedalAction : ActivateDeactivateMedalAction
    {
        public DeactivateMedalAction()
            : base ( false )
        {
        }

        public override string GetCaption()
        {
            return "Deactivate medal";
        }

        protected override string Permission
        {
            get { return "Activate/deactivate medal"; }
        }
    }
}
