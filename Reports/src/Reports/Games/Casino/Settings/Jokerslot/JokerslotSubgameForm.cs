/*
 * Edits one subgame held in a bean: its name, the chosen coins, an HTML description, a banner, a
 * gallery of thumbnail and full-size image pairs, and a tree of episodes that each hold teaser
 * files. Load picks the mode from the bean's operation type. Create fills the controls at once,
 * while Edit waits for the bean's OnSubGameLoaded callback, which runs Init on the UI thread. Init
 * copies the bean into the controls, and SaveContent copies the grids back into the bean's
 * dictionaries before a save or export starts. Both save and export run on background workers,
 * whose completion handlers re-enable buttons and then close the form or rethrow the error
 * wrapped. Row numbers and episode and teaser labels come from position, so UpdateImagesNumbers
 * and UpdateSubgameTreeList rebuild them after every change to either tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using Com.Torsatra.ServiceManager.Common;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
	/// <summary>
	/// Jokerslot Subgame Form
	/// </summary>
	internal class JokerslotSubgameForm : BaseForm
	{
		/// <summary>
		/// Texts for the delete confirmation and for the error shown by dialog_FileOk when the file
		/// dialog is checked.
		/// </summary>
		private const string DELETE_FILE_QUESTION = "Do you want really to delete the selected file?";
		private const string SWF_FILE_MUST_BE_SELECTED_ERROR = "Only one swf file must be selected";
		private const string CREATE_CAPTION = "Create";
		private const string SAVE_CAPTION = "Save";
		/// <summary>
		/// EPISODE and TEASER are prefixes; UpdateSubgameTreeList appends a 1-based position to
		/// them, giving labels such as "Episode 2" or "Teaser 1".
		/// </summary>
		private const string EPISODE = "Episode ";
		private const string TEASER = "Teaser ";
		private const string UPLOAD = "Upload";
		private const string DELETE = "Delete";
		private const string ADD_TEASERS = "Add Teaser(s)";
		private const string DELETE_TEASER = "Delete Teaser";
		private const string REPLACE_TEASER = "Replace Teaser";
		
		/// <summary>
		/// The three aliases copy EPISODE_FILE_ROW_COLOR once, at type initialization, so changing
		/// that colour recolours episode rows, gallery numbers and thumbnails together; teaser rows
		/// and the full-size column share the other colour the same way.
		/// </summary>
		private static readonly Color EPISODE_FILE_ROW_COLOR = Color.FromArgb(255, 192, 192);
		private static readonly Color IMAGE_NUMBER_ROW_COLOR = EPISODE_FILE_ROW_COLOR;
		private static readonly Color IMAGE_ROW_COLOR = EPISODE_FILE_ROW_COLOR;
		private static readonly Color FULL_SIZE_IMAGE_ROW_COLOR = Color.FromArgb(192, 255, 192);
		private static readonly Color TEASER_ROW_COLOR = FULL_SIZE_IMAGE_ROW_COLOR;

		#region Fields

		/// <summary>
		/// Editors for the gallery's thumbnail and full-size columns; each raises LoadMediaFile and
		/// DeleteMediaFile, and the handlers below act on the focused gallery row.
		/// </summary>
		private readonly RepositoryItemMediaFileButtonEdit imageFileButtonEdit;
		private readonly RepositoryItemMediaFileButtonEdit fullSizeImageFileButtonEdit;
		/// <summary>
		/// episodeFileButtonEdit is bound to no column; CustomNodeCellEdit gives it to episode rows
		/// in the label column, where its load button adds teasers. teaserFileButtonEdit is the
		/// file column's default editor.
		/// </summary>
		private readonly RepositoryItemMediaFileButtonEdit episodeFileButtonEdit;
		private readonly RepositoryItemMediaFileButtonEdit teaserFileButtonEdit;
		private readonly RepositoryItemButtonEdit readonlyEdit;

		/// <summary>
		/// Carries the data in and out, along with the operation type, the server URL and the
		/// Validate, Save and OnSubGameLoaded delegates. Only the second constructor sets it, and
		/// Load and every handler read it, so the form must be built with that constructor.
		/// </summary>
		private readonly JokerslotSubgameBean jokerslotSubgameBean;

		private System.ComponentModel.IContainer components;

		#endregion

		#region Constructors and destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="JokerslotSubgameForm"/> class.
		/// </summary>
		public JokerslotSubgameForm()
		{
			// Designer setup has to run first, because every later line here uses controls it
			// creates.
			InitializeComponent();
			DevExpress.Xpf.Core.ThemeManager.SetThemeName(htmlEditorView, DevExpress.Xpf.Core.ThemeManager.ActualApplicationThemeName);
			DevExpressControlHelper.IncludeBarManager(this);

			readonlyEdit = new RepositoryItemButtonEdit();
			// A button edit with no buttons and no text editing, used for cells that must only
			// display a value.
			readonlyEdit.Buttons.Clear();
			readonlyEdit.TextEditStyle = TextEditStyles.DisableTextEditor;
			imageFileButtonEdit = new RepositoryItemMediaFileButtonEdit();
			fullSizeImageFileButtonEdit = new RepositoryItemMediaFileButtonEdit();
			galleryTreeList.RepositoryItems.AddRange(new RepositoryItem[] {readonlyEdit, imageFileButtonEdit, fullSizeImageFileButtonEdit});
			// The number column only displays the position that UpdateImagesNumbers writes.
			numberTreeListColumn.ColumnEdit = readonlyEdit;
			imageTreeListColumn.ColumnEdit = imageFileButtonEdit;
			// On a thumbnail, load replaces the focused row's image, and delete removes the whole
			// gallery row, not just the thumbnail.
			imageFileButtonEdit.LoadMediaFile += imageEdit_LoadMediaFile;
			imageFileButtonEdit.DeleteMediaFile += imageEdit_DeleteMediaFile;
            imageFileButtonEdit.LoadButton.ToolTip = UPLOAD;
            imageFileButtonEdit.DeleteButton.ToolTip = DELETE;
			fullSizeTreeListColumn.ColumnEdit = fullSizeImageFileButtonEdit;
			// On a full-size image, delete only clears the cell, so a row can keep its thumbnail
			// with no full-size image.
			fullSizeImageFileButtonEdit.LoadMediaFile += fullSizeImageFileButtonEdit_LoadMediaFile;
			fullSizeImageFileButtonEdit.DeleteMediaFile += fullSizeImageFileButtonEdit_DeleteMediaFile;
            fullSizeImageFileButtonEdit.LoadButton.ToolTip = UPLOAD;
            fullSizeImageFileButtonEdit.DeleteButton.ToolTip = DELETE;
            episodeFileButtonEdit = new RepositoryItemMediaFileButtonEdit();
			teaserFileButtonEdit = new RepositoryItemMediaFileButtonEdit();
			// The same read-only item is registered with both tree lists so either can use it in
			// CustomNodeCellEdit.
			subgameTreeList.RepositoryItems.AddRange(new RepositoryItem[] {readonlyEdit, episodeFileButtonEdit, teaserFileButtonEdit});
			
			// On episode rows, load appends teaser files under the episode, and delete removes the
			// episode row.
			episodeFileButtonEdit.LoadMediaFile += episodeFileButtonEdit_LoadMediaFile;
			episodeFileButtonEdit.DeleteMediaFile += episodeFileButtonEdit_DeleteMediaFile;
            episodeFileButtonEdit.LoadButton.ToolTip = ADD_TEASERS;
            episodeFileButtonEdit.DeleteButton.ToolTip = DELETE;

			// This becomes the default editor for every cell of the file column.
			// CustomNodeCellEdit overrides it for the root and episode rows, so in use it serves
			// teaser rows.
			episodesFilesTreeListColumn.ColumnEdit = teaserFileButtonEdit;
			teaserFileButtonEdit.LoadMediaFile += teaserFileButtonEdit_LoadMediaFile;
			teaserFileButtonEdit.DeleteMediaFile += teaserFileButtonEdit_DeleteMediaFile;
            teaserFileButtonEdit.LoadButton.ToolTip = REPLACE_TEASER;
            teaserFileButtonEdit.DeleteButton.ToolTip = DELETE_TEASER;

			// These column colours apply to every gallery row; the subgame tree is instead
			// coloured per row in CustomDrawNodeCell.
			numberTreeListColumn.AppearanceCell.BackColor = IMAGE_NUMBER_ROW_COLOR;
			imageTreeListColumn.AppearanceCell.BackColor = IMAGE_ROW_COLOR;
			fullSizeTreeListColumn.AppearanceCell.BackColor = FULL_SIZE_IMAGE_ROW_COLOR;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JokerslotSubgameForm"/> class.
		/// </summary>
		/// <param name="jokerslotSubgameBean">The Subgame bean.</param>
		public JokerslotSubgameForm(JokerslotSubgameBean jokerslotSubgameBean)
			: this()
		{
			// Set after this() has built the controls; nothing reads the bean until Load.
			this.jokerslotSubgameBean = jokerslotSubgameBean;
		}

		#endregion

		#region Properties

		private string SubGameName
		{
			get
			{
				return nameTextEdit.Text;
			}
			set
			{
				nameTextEdit.Text = value;
			}
		}

		private BLMediaFile Banner
		{
			get
			{
				// Null when no banner has been chosen or loaded, because the cast of a null
				// EditValue gives null.
				return (BLMediaFile)bannerButtonEdit.EditValue;
			}
			set
			{
				bannerButtonEdit.EditValue = value;
			}
		}

		private TreeListNode SubGameNode
		{
			get
			{
				// The designer appends one unbound root node, so FirstNode is that root; episodes
				// are its children and teasers are theirs.
				return subgameTreeList.Nodes.FirstNode;
			}
		}

		private string Description
		{
			get
			{
				return htmlEditorView.Text;
			}
			set
			{
				htmlEditorView.Text = value;
			}
		}
		
		private bool GalleryEditable
		{
			get
			{
				return galleryTreeList.OptionsBehavior.Editable;
			}
			set
			{
				galleryTreeList.OptionsBehavior.Editable = value;
			}
		}
		
		private bool SubgameEditable
		{
			get
			{
				return subgameTreeList.OptionsBehavior.Editable;
			}
			set
			{
				subgameTreeList.OptionsBehavior.Editable = value;
			}
		}
		
		private void EnableExport(bool enable)
		{
			exportMediaButton.Enabled = enable;
		}
		
		/// <summary>
		/// Covers every button that changes content. Export is switched separately, because it is
		/// turned off around the export worker and on again after an import.
		/// </summary>
		private void EnableEditingButtons(bool enable)
		{
			importMediaButton.Enabled = enable;
			saveButton.Enabled = enable;
			addEpisodeButton.Enabled = enable;
			addImagesButton.Enabled = enable;
		}
		
		private void EnableButtons(bool enable)
		{
			EnableEditingButtons(enable);
			EnableExport(enable);
		}
		
		#endregion

		#region Initialization
		
		/// <summary>
		/// Each available coin becomes an item, checked when the bean's current Coins contain it.
		/// Items are only added and never cleared, so this relies on Init running once per form.
		/// </summary>
		private void AddCoinsItems()
		{
			foreach (Money coin in jokerslotSubgameBean.AvailableCoins)
			{
				coinsCheckedComboBoxEdit.Properties.Items.Add(coin, jokerslotSubgameBean.Coins.Contains(coin));
			}
		}

		/// <summary>
		/// Fills the description, banner and both trees from the bean but leaves name and coins
		/// alone, so an import can call it to refresh only the media.
		/// </summary>
		private void LoadContent()
		{
            Description = jokerslotSubgameBean.Description;
            // Description is set before read-only is applied, so View mode still shows the stored
            // text.
            if (jokerslotSubgameBean.OperationType == OperationType.View)
            {
                htmlEditorView.IsReadOnly = true;
            }

			Banner = jokerslotSubgameBean.Banner;

			LoadGalleryMediaContent();
			LoadEpisodesMediaContent();
		}

		/// <summary>
		/// Each dictionary entry becomes one top-level row, with the key in the thumbnail column
		/// and the value in the full-size column; rows follow the dictionary's enumeration order.
		/// </summary>
		private void LoadGalleryMediaContent()
		{
        	galleryTreeList.BeginUpdate();
            // Clearing first lets LoadContent run again after an import without duplicating rows.
            galleryTreeList.ClearNodes();

            foreach (var filesPair in jokerslotSubgameBean.ImagesFilesDictionary)
            {
                var node = galleryTreeList.AppendNode(null, null);
                node[imageTreeListColumn] = filesPair.Key;
                node[fullSizeTreeListColumn] = filesPair.Value;
            }
			
			UpdateImagesNumbers();
            
			galleryTreeList.EndUpdate();
		}

		private void LoadEpisodesMediaContent()
		{
			subgameTreeList.BeginUpdate();
			// The root "Subgame" node is created by the designer and always kept; only its
			// children are rebuilt, so SubGameNode is never null here.
			SubGameNode.Nodes.Clear();
			
			foreach (var episode in jokerslotSubgameBean.EpisodeFilesDictionary)
			{
				// Episode rows are children of the root, and their label cell stays empty until
				// UpdateSubgameTreeList writes "Episode n".
				var node = subgameTreeList.AppendNode(null, SubGameNode);
				node[episodesFilesTreeListColumn] = episode.Key;
				foreach (BLMediaFile teaserFile in episode.Value)
				{
					var teaserNode = subgameTreeList.AppendNode(null, node);
					teaserNode[episodesFilesTreeListColumn] = teaserFile;
				}
			}
			
			UpdateSubgameTreeList();
			subgameTreeList.ExpandAll();
			
        	subgameTreeList.EndUpdate();
		}
		#endregion

		#region Save
		
		/// <summary>
		/// Reads the controls back into the bean. It must run on the UI thread, which is why save
		/// and export both call it before starting their workers.
		/// </summary>
		private void SaveContent()
		{
			jokerslotSubgameBean.Banner = Banner;
			
			jokerslotSubgameBean.Description = Description;

			// Each gallery row becomes one entry keyed by its thumbnail. Two rows with the same
			// thumbnail object, or a row with no thumbnail, makes Add throw.
			IDictionary<BLMediaFile, BLMediaFile> imagesFilesDictionary = new Dictionary<BLMediaFile, BLMediaFile>(galleryTreeList.Nodes.Count);
			foreach (TreeListNode node in galleryTreeList.Nodes)
			{
				// Rows added by addImagesButton have no full-size image until one is set, so the
				// stored value can be null.
				var image = (BLMediaFile) node[imageTreeListColumn];
				var fullSizeImage = (BLMediaFile) node[fullSizeTreeListColumn];
				
				imagesFilesDictionary.Add(image, fullSizeImage);
			}
			jokerslotSubgameBean.ImagesFilesDictionary = imagesFilesDictionary;

			IDictionary<BLMediaFile, ICollection<BLMediaFile>> episodeFilesDictionary = new Dictionary<BLMediaFile, ICollection<BLMediaFile>>();
			// Order of rows is the order passed to the bean; numbering labels are not stored.
			foreach (TreeListNode episodeNode in SubGameNode.Nodes)
			{
				ICollection<BLMediaFile> teasersCollection = new List<BLMediaFile>(episodeNode.Nodes.Count);
				
				foreach (TreeListNode teaserNode in episodeNode.Nodes)
				{
					teasersCollection.Add((BLMediaFile) teaserNode[episodesFilesTreeListColumn]);
				}
				
				var episodeFile = episodeNode[episodesFilesTreeListColumn];
				// Episodes with no video are dropped on save, along with their teasers.
				if (episodeFile != null)
				{
					episodeFilesDictionary.Add((BLMediaFile) episodeFile, teasersCollection);
				}
			}
			jokerslotSubgameBean.EpisodeFilesDictionary = episodeFilesDictionary;
		}
		
		#endregion

		#region Logic

		/// <summary>
		/// Name and coins are filled only here, before the media content.
		/// </summary>
		private void Init()
		{
			SubGameName = jokerslotSubgameBean.Name;
			
			AddCoinsItems();

			LoadContent();
		}
		
		private void OnSubGameLoaded()
		{
			// OnSubGameLoaded may be raised off the UI thread, so Init and the button enabling are
			// marshalled onto it with Invoke; touching the controls directly from the raising
			// thread would throw a cross-thread exception.
			Invoke(new MethodInvoker(delegate()
			{
				Init();
                // Only Edit re-enables everything; View keeps the editing buttons off, and export
                // stays usable there because Load disabled only the editing buttons.
                if (jokerslotSubgameBean.OperationType == OperationType.Edit)
                {
                    EnableButtons(true);
                }
			}));
		}

		/// <summary>
		/// Numbers run from 1 in row order and are rebuilt after any add, delete or reorder.
		/// </summary>
		private void UpdateImagesNumbers()
		{
			// Example: after the second of four rows is deleted, the remaining three read 1, 2, 3.
			int number = 1;
			foreach (TreeListNode node in galleryTreeList.Nodes)
			{
				node[numberTreeListColumn] = number++;
			}
		}
		
		/// <summary>
		/// Labels are derived from position and must be rebuilt after every add, delete or move.
		/// Example: with three episodes, deleting the second turns "Episode 3" into "Episode 2".
		/// </summary>
		private void UpdateSubgameTreeList()
		{
			int number = 1;
			foreach (TreeListNode episodeNode in SubGameNode.Nodes)
			{
				episodeNode[episodesTreeListColumn] = EPISODE + number++;
				
				// Teaser numbering restarts at 1 under each episode, so every episode's first
				// teaser is "Teaser 1".
				int teaserNumber = 1;
				foreach (TreeListNode teaserNode in episodeNode.Nodes)
				{
					teaserNode[episodesTreeListColumn] = TEASER + teaserNumber++;
				}
			}
			
			subgameTreeList.ExpandAll();
		}
		#endregion

		#region Event Handling

		private void JokerslotSubgameForm_Load(object sender, EventArgs e)
		{
			htmlEditorView.ServerUrl = jokerslotSubgameBean.ServerUrl;
			// The callback is wired before the switch so that in Edit mode, where Init is not
			// called here, the form is filled only once the bean reports the subgame loaded;
			// buttons stay disabled until then.
			jokerslotSubgameBean.OnSubGameLoaded = OnSubGameLoaded;
			switch (jokerslotSubgameBean.OperationType)
			{
				case OperationType.Create:
					saveButton.Text = CREATE_CAPTION;
					EnableExport(false);
					// Only Create initialises at once, because there is nothing to wait for; Edit
					// waits for OnSubGameLoaded, and View relies on the bean calling it as well.
					Init();
					GalleryEditable = true;
					SubgameEditable = true;
					break;
				case OperationType.Edit:
					saveButton.Text = SAVE_CAPTION;
					EnableButtons(false);
					GalleryEditable = true;
					SubgameEditable = true;
					break;
				case OperationType.View:
					saveButton.Text = SAVE_CAPTION;
					DevExpressControlHelper.SetReadonly(this);
					EnableEditingButtons(false);
					bannerButtonEdit.Enabled = false;
					GalleryEditable = false;
					SubgameEditable = false;
					break;
			}
			// The required rules go on name, banner and coins after the mode switch;
			// saveButton_Click checks them with Validate before anything is written to the bean.
			dxValidationProvider.SetValidationRule(nameTextEdit, new RequiredValidationRule());
			dxValidationProvider.SetValidationRule(bannerButtonEdit, new RequiredValidationRule());
			dxValidationProvider.SetValidationRule(coinsCheckedComboBoxEdit, new RequiredValidationRule());
		}

		/// <summary>
		/// Opens an image picker and stores the new file in the focused row's thumbnail cell;
		/// cancelling leaves the cell unchanged.
		/// </summary>
		private void imageEdit_LoadMediaFile(object sender, EventArgs args)
		{
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "(*.jpg, *.png, *.gif)|*.jpg; *.png; *.gif";

			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			BLMediaFile bLMediaFile = MediaFileUtils.CreateMediaFile(openFileDialog.FileName);
			
			// FocusedNode is the row whose editor button raised the event.
			galleryTreeList.FocusedNode[imageTreeListColumn] = bLMediaFile;
		}

		private void imageEdit_DeleteMediaFile(object sender, EventArgs args)
		{
			if (MessageHelper.ShowQuestionMessage(DELETE_FILE_QUESTION) == DialogResult.No)
			{
				return;
			}

			galleryTreeList.DeleteNode(galleryTreeList.FocusedNode);
			UpdateImagesNumbers();
		}
		
		private void fullSizeImageFileButtonEdit_LoadMediaFile(object sender, EventArgs args)
		{
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "(*.jpg, *.png, *.gif)|*.jpg; *.png; *.gif";

			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			BLMediaFile bLMediaFile = MediaFileUtils.CreateMediaFile(openFileDialog.FileName);
			
			galleryTreeList.FocusedNode[fullSizeTreeListColumn] = bLMediaFile;
		}

		private void fullSizeImageFileButtonEdit_DeleteMediaFile(object sender, EventArgs args)
		{
			if (MessageHelper.ShowQuestionMessage(DELETE_FILE_QUESTION) == DialogResult.No)
			{
				return;
			}

			galleryTreeList.FocusedNode[fullSizeTreeListColumn] = null;
		}
		
		/// <summary>
		/// Picks several files at once, images or swf, and appends them as teasers of the focused
		/// episode.
		/// </summary>
		private void episodeFileButtonEdit_LoadMediaFile(object sender, EventArgs args)
		{
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Multiselect = true;
			openFileDialog.Filter = "(*.jpg, *.png, *.gif, *.swf)|*.jpg; *.png; *.gif; *.swf";
			// FileOk lets the dialog stay open when more than one swf is picked, so this handler
			// only ever sees zero or one swf.
			openFileDialog.FileOk += dialog_FileOk;

			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			// The focused node is the episode row, since CustomNodeCellEdit gives this editor only
			// to episode rows.
			TreeListNode episodeNode = subgameTreeList.FocusedNode;
			
			var files = new List<string>(openFileDialog.FileNames);
			List<string> swfFiles = files.FindAll(FindSwfFiles);

			TreeListNodes nodes = episodeNode.Nodes;
			bool isSwfLoaded = false;
			// Only a lone teaser is checked for swf, since an swf episode holds exactly one
			// teaser.
			if (nodes != null && nodes.Count == 1)
			{
				// The extension check reads the ToString result of the lone teaser's cell value.
				isSwfLoaded = Files.CheckExtension((nodes.FirstNode[episodesFilesTreeListColumn]).ToString(), ".swf");
			}

			// A single swf replaces all teasers of the episode, and an episode that already holds
			// exactly one swf teaser is emptied before new files are added, so an swf never sits
			// beside other teasers. Example: an episode with teaser.swf gets two jpgs and ends
			// with just those two jpgs.
			if (swfFiles.Count == 1 || isSwfLoaded)
			{
				episodeNode.Nodes.Clear();
			}
			
			foreach (string fileName in openFileDialog.FileNames)
			{
				BLMediaFile bLMediaFile = MediaFileUtils.CreateMediaFile(fileName);
				var teaserNode = subgameTreeList.AppendNode(null, episodeNode);
				teaserNode[episodesFilesTreeListColumn] = bLMediaFile;
			}

			UpdateSubgameTreeList();
		}

		private void episodeFileButtonEdit_DeleteMediaFile(object sender, EventArgs args)
		{
			if (MessageHelper.ShowQuestionMessage(DELETE_FILE_QUESTION) == DialogResult.No)
			{
				return;
			}

			subgameTreeList.DeleteNode(subgameTreeList.FocusedNode);
			UpdateSubgameTreeList();
		}

		/// <summary>
		/// Cancelling the event keeps the dialog open; an empty selection or a single swf passes.
		/// </summary>
		private static void dialog_FileOk(object sender, CancelEventArgs args)
		{
			// Runs when the user confirms the dialog, before ShowDialog returns; FindSwfFiles
			// keeps the names with the .swf extension.
			var files = new List<string>(((OpenFileDialog)sender).FileNames);
			if (CollectionUtils.IsEmptyOrContainsOnlyOneElement(files.FindAll(FindSwfFiles)))
			{
				return;
			}
			
			MessageHelper.ShowErrorMessage(SWF_FILE_MUST_BE_SELECTED_ERROR);
			args.Cancel = true;
		}
		
		private static bool FindSwfFiles(string fileName)
		{
			return Files.CheckExtension(fileName, ".swf");
		}
		
		/// <summary>
		/// Replaces the focused teaser's file in place. Its position does not change, so no
		/// renumbering is needed.
		/// </summary>
		private void teaserFileButtonEdit_LoadMediaFile(object sender, EventArgs args)
		{
			var openFileDialog = new OpenFileDialog();
			var fileName = subgameTreeList.FocusedNode[episodesFilesTreeListColumn].ToString();
			// A teaser is replaced in kind: an swf only by another swf, an image only by an image,
			// so the one-swf rule of the episode holds.
			openFileDialog.Filter = Files.CheckExtension(fileName, ".swf") ? "(*.swf)|*.swf" : "(*.jpg, *.png, *.gif)|*.jpg; *.png; *.gif";

			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			BLMediaFile bLMediaFile = MediaFileUtils.CreateMediaFile(openFileDialog.FileName);
			
			subgameTreeList.FocusedNode[episodesFilesTreeListColumn] = bLMediaFile;
		}

		private void teaserFileButtonEdit_DeleteMediaFile(object sender, EventArgs args)
		{
			if (MessageHelper.ShowQuestionMessage(DELETE_FILE_QUESTION) == DialogResult.No)
			{
				return;
			}

			subgameTreeList.DeleteNode(subgameTreeList.FocusedNode);
			UpdateSubgameTreeList();
		}

		/// <summary>
		/// The banner accepts swf as well as images, and the chosen file replaces any earlier
		/// banner.
		/// </summary>
		private void bannerButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "(*.jpg, *.png, *.gif, *.swf)|*.jpg; *.png; *.gif; *.swf";
			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			
			BLMediaFile bLMediaFile = MediaFileUtils.CreateMediaFile(openFileDialog.FileName);
			
			bannerButtonEdit.EditValue = bLMediaFile;
		}

		/// <summary>
		/// Handles the Plus button of the video editor on episode rows. Only flv is offered, and
		/// the file replaces the episode's video while its teasers stay.
		/// </summary>
		private void episodeFileRepositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "(*.flv)|*.flv";
			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			BLMediaFile bLMediaFile = MediaFileUtils.CreateMediaFile(openFileDialog.FileName);

			subgameTreeList.FocusedNode[episodesFilesTreeListColumn] = bLMediaFile;
		}

		private void importMediaButton_Click(object sender, EventArgs e)
		{
			var folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.ShowNewFolderButton = false;

			if (folderBrowserDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			
			// Path is set on the bean before the helper is created, because the helper takes the
			// whole bean.
			jokerslotSubgameBean.Path = folderBrowserDialog.SelectedPath;
			var importSubgameData = new ImportExportJokerslotMediaFiles(jokerslotSubgameBean);
			if (!importSubgameData.Import())
			{
				return;
			}

			// After a successful import the bean holds the new media, so the view is reloaded from
			// it; a failed import leaves the form as it was.
			LoadContent();
			// Export is turned on after any successful import, including Create mode, where Load
			// had disabled it.
			EnableExport(true);
		}

		private void exportMediaButton_Click(object sender, EventArgs e)
		{
			var folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}
			
			// Export stays disabled until the worker completes, so a second export cannot start on
			// the same worker while it is busy.
			EnableExport(false);
			// Grid contents are copied to the bean before the worker starts, since the worker must
			// not read controls from its thread.
			SaveContent();
			// Path is overwritten with the export folder, replacing any import folder stored
			// earlier.
			jokerslotSubgameBean.Path = folderBrowserDialog.SelectedPath;
			exportFilesBackgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// New rows get only a thumbnail, and the full-size cell stays empty until set with its own
		/// button. Rows go after the existing ones and are then renumbered.
		/// </summary>
		private void addImagesButton_Click(object sender, EventArgs e)
		{
			var openFileDialog = new OpenFileDialog();
			openFileDialog.Multiselect = true;
			openFileDialog.Filter = "(*.jpg, *.png, *.gif)|*.jpg; *.png; *.gif";
			if (openFileDialog.ShowDialog() == DialogResult.Cancel)
			{
				return;
			}

			foreach (string fileName in openFileDialog.FileNames)
			{
				BLMediaFile bLMediaFile = MediaFileUtils.CreateMediaFile(fileName);
				var node = galleryTreeList.AppendNode(null, null);
				node[imageTreeListColumn] = bLMediaFile;
			}
				
			UpdateImagesNumbers();
		}

		private void addEpisodeButton_Click(object sender, EventArgs e)
		{
			// The new episode is appended as the last child of the root with empty cells;
			// renumbering gives it the next "Episode n" label.
			subgameTreeList.AppendNode(null, SubGameNode);
			UpdateSubgameTreeList();
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// Runs the required rules set in Load; a failure stops here, before the bean is
			// touched.
			if (!dxValidationProvider.Validate())
			{
				return;
			}

			jokerslotSubgameBean.Name = SubGameName;
			
			var coins = new List<Money>();
			// Only checked items are collected, in the combo's item order, which AddCoinsItems
			// took from AvailableCoins.
			foreach (CheckedListBoxItem item in coinsCheckedComboBoxEdit.Properties.Items)
			{
				if (item.CheckState == CheckState.Checked)
				{
					coins.Add((Money)item.Value);
				}
			}
			
			jokerslotSubgameBean.Coins = coins;
			// Name, coins and media all reach the bean before the bean's own Validate sees them,
			// so a failed check still leaves the bean holding the form's values.
			SaveContent();
			
			// Validate and Save are optional delegates; a null Validate counts as passing.
			if (jokerslotSubgameBean.Validate != null && !jokerslotSubgameBean.Validate())
			{
				return;
			}
			// Buttons stay disabled while saving; on success the form closes, on failure they are
			// re-enabled before the error is rethrown on the UI thread.
			EnableButtons(false);
			saveBackgroundWorker.RunWorkerAsync();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Closing does not undo content already written to the bean by an earlier export or by
			// a save that failed the bean's Validate, since both ran SaveContent.
			Close();
		}
		
		/// <summary>
		/// The root node is always read-only. In the first column, episode rows get the teaser
		/// add/delete editor and teaser rows a read-only label; in the file column, episode rows
		/// get the video picker, while teaser rows keep the column's default teaser editor.
		/// </summary>
		private void episodesTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if (e.Node == SubGameNode)
			{
				e.RepositoryItem = readonlyEdit;
			}
			else if (e.Column == episodesTreeListColumn)
			{
				e.RepositoryItem = e.Node.ParentNode == SubGameNode ? episodeFileButtonEdit : readonlyEdit;
			}
			else if (e.Column == episodesFilesTreeListColumn && e.Node.ParentNode == SubGameNode)
			{
				e.RepositoryItem = episodeFileRepositoryItemButtonEdit;
			}
		}
		
		private void episodesTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			// Episode rows and teaser rows get separate colours; the root row keeps the default
			// look.
			if (e.Node.ParentNode == SubGameNode)
			{
				e.Appearance.BackColor = EPISODE_FILE_ROW_COLOR;
			} 
			else if (e.Node != SubGameNode)
			{
			e.Appearance.BackColor = TEASER_ROW_COLOR;
			}
		}
		
		#region BackgroundWorkes

		private void exportFilesBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread and uses only the bean; any exception thrown by Export
			// arrives as e.Error in the completed handler.
			var importSubgameData = new ImportExportJokerslotMediaFiles(jokerslotSubgameBean);
			importSubgameData.Export();
		}

		private void exportFilesBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			EnableExport(true);
			if (e.Error != null)
			{
				// RunWorkerCompleted runs on the UI thread, so the worker's error surfaces there
				// wrapped; export is re-enabled first so the user can retry.
				throw new TorsatraException("Error while exporting subgame data", e.Error);
			}
		}
		
		private void saveBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
            // Save is optional; with no delegate the worker finishes at once and the completed
            // handler closes the form.
            if (jokerslotSubgameBean.Save != null)
            {
                jokerslotSubgameBean.Save();
            }
		}

		private void saveBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				EnableButtons(true);
				throw new TorsatraException("Error while saving subgame data", e.Error);
			}

			// Reached only on success; the buttons stay disabled because the form is closing.
			Close();
		}
		#endregion

		private void nameTextEdit_Validated(object sender, EventArgs e)
		{
			// Re-validating after each required field loses focus refreshes the error marks on all
			// three fields.
			dxValidationProvider.Validate();
		}

		private void bannerButtonEdit_Validated(object sender, EventArgs e)
		{
			dxValidationProvider.Validate();
		}

		private void coinsCheckedComboBoxEdit_Validated(object sender, EventArgs e)
		{
			dxValidationProvider.Validate();
		}
		
		#region Reorder
		
		/// <summary>
		/// Example for the number column: dragging row 4 onto row 2 moves it to index 1, and
		/// renumbering then shows it as 2.
		/// </summary>
		private void galleryTreeList_DragNodes(object sender, DragNodesEventArgs e)
		{
			TreeListNode movingNode = e.SourceNode;
			TreeListNode destinationNode = e.DestinationNode;
			TreeListColumn column = e.Column;
			
			if (column == numberTreeListColumn) 
			{
				// Dragging by the number column reorders rows; dragging by a file column swaps
				// only that cell's values between the two rows.
				galleryTreeList.SetNodeIndex(movingNode, galleryTreeList.GetNodeIndex(destinationNode));
				UpdateImagesNumbers();
			} 
			else if (column == imageTreeListColumn || column == fullSizeTreeListColumn)
			{
				DevExpressControlHelper.SwapNodesValues(movingNode, destinationNode, column);
			}
		}

		private void subgameTreeList_DragNodes(object sender, DragNodesEventArgs e)
		{
			TreeListNode movingNode = e.SourceNode;
			TreeListNode destinationNode = e.DestinationNode;
			TreeListColumn column = e.Column;
			
			if (column == episodesTreeListColumn)
			{
				// When a row is dropped under another parent it is moved there first, so
				// SetNodeIndex places it among its new siblings; afterwards all labels are
				// renumbered, because they come from position.
				if (movingNode.ParentNode != destinationNode.ParentNode)
				{
					subgameTreeList.MoveNode(movingNode, destinationNode.ParentNode);
				}
				subgameTreeList.SetNodeIndex(movingNode, subgameTreeList.GetNodeIndex(destinationNode));
				UpdateSubgameTreeList();
			} 
			else if (column == episodesFilesTreeListColumn)
			{
				DevExpressControlHelper.SwapNodesValues(movingNode, destinationNode, column);
			}
		}
		
		#endregion
		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.nameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.bannerAndGalleryGoupControl = new DevExpress.XtraEditors.GroupControl();
			this.bannerButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.bannerLabel = new DevExpress.XtraEditors.LabelControl();
			this.galleryTreeList = new DragNodesTreeList();
			this.numberTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.fullSizeTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.addImagesButton = new DevExpress.XtraEditors.SimpleButton();
			this.importMediaButton = new DevExpress.XtraEditors.SimpleButton();
			this.exportMediaButton = new DevExpress.XtraEditors.SimpleButton();
			this.addEpisodeButton = new DevExpress.XtraEditors.SimpleButton();
			this.episodesGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.subgameTreeList = new DragNodesTreeList();
			this.episodesTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.episodesFilesTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.episodeFileRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.saveButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.subgameLabel = new DevExpress.XtraEditors.LabelControl();
			this.coinsLabel = new DevExpress.XtraEditors.LabelControl();
			this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
			this.coinsCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
			this.exportFilesBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.saveBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.elementHost = new System.Windows.Forms.Integration.ElementHost();
			this.htmlEditorView = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.HtmlEditorView();
			((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bannerAndGalleryGoupControl)).BeginInit();
			this.bannerAndGalleryGoupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bannerButtonEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.galleryTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.episodesGroupControl)).BeginInit();
			this.episodesGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.subgameTreeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.episodeFileRepositoryItemButtonEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.coinsCheckedComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// nameTextEdit
			// 
			this.nameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.nameTextEdit.Location = new System.Drawing.Point(105, 11);
			this.nameTextEdit.Name = "nameTextEdit";
			this.nameTextEdit.Size = new System.Drawing.Size(402, 20);
			this.nameTextEdit.TabIndex = 1;
			this.nameTextEdit.Validated += new System.EventHandler(this.nameTextEdit_Validated);
			// 
			// bannerAndGalleryGoupControl
			// 
			this.bannerAndGalleryGoupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bannerAndGalleryGoupControl.Controls.Add(this.bannerButtonEdit);
			this.bannerAndGalleryGoupControl.Controls.Add(this.bannerLabel);
			this.bannerAndGalleryGoupControl.Controls.Add(this.galleryTreeList);
			this.bannerAndGalleryGoupControl.Controls.Add(this.addImagesButton);
			this.bannerAndGalleryGoupControl.Location = new System.Drawing.Point(10, 183);
			this.bannerAndGalleryGoupControl.Name = "bannerAndGalleryGoupControl";
			this.bannerAndGalleryGoupControl.Size = new System.Drawing.Size(502, 280);
			this.bannerAndGalleryGoupControl.TabIndex = 6;
			this.bannerAndGalleryGoupControl.Text = "Subgame Banner && Gallery";
			// 
			// bannerButtonEdit
			// 
			this.bannerButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bannerButtonEdit.Location = new System.Drawing.Point(96, 22);
			this.bannerButtonEdit.Name = "bannerButtonEdit";
			this.bannerButtonEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.bannerButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.bannerButtonEdit.Properties.ReadOnly = true;
			this.bannerButtonEdit.Size = new System.Drawing.Size(401, 18);
			this.bannerButtonEdit.TabIndex = 1;
			this.bannerButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bannerButtonEdit_ButtonClick);
			this.bannerButtonEdit.Validated += new System.EventHandler(this.bannerButtonEdit_Validated);
			// 
			// bannerLabel
			// 
			this.bannerLabel.Location = new System.Drawing.Point(5, 25);
			this.bannerLabel.Name = "bannerLabel";
			this.bannerLabel.Size = new System.Drawing.Size(85, 13);
			this.bannerLabel.TabIndex = 0;
			this.bannerLabel.Text = "Subgame Banner:";
			// 
			// galleryTreeList
			// 
			this.galleryTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.galleryTreeList.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.galleryTreeList.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.galleryTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.numberTreeListColumn,
            this.imageTreeListColumn,
            this.fullSizeTreeListColumn});
			this.galleryTreeList.Location = new System.Drawing.Point(5, 44);
			this.galleryTreeList.Name = "galleryTreeList";
			this.galleryTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDownFocused;
			this.galleryTreeList.OptionsMenu.EnableColumnMenu = false;
			this.galleryTreeList.OptionsMenu.EnableFooterMenu = false;
			this.galleryTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.galleryTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.galleryTreeList.OptionsView.ShowButtons = false;
			this.galleryTreeList.OptionsView.ShowHorzLines = false;
			this.galleryTreeList.OptionsView.ShowIndicator = false;
			this.galleryTreeList.OptionsView.ShowRoot = false;
			this.galleryTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
			this.galleryTreeList.Size = new System.Drawing.Size(492, 204);
			this.galleryTreeList.TabIndex = 2;
			this.galleryTreeList.DragNodes += new System.EventHandler<DragNodesEventArgs>(this.galleryTreeList_DragNodes);
			// 
			// numberTreeListColumn
			// 
			this.numberTreeListColumn.AppearanceCell.Options.UseBackColor = true;
			this.numberTreeListColumn.Caption = "#";
			this.numberTreeListColumn.FieldName = "#";
			this.numberTreeListColumn.Format.FormatString = "f0";
			this.numberTreeListColumn.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.numberTreeListColumn.Name = "numberTreeListColumn";
			this.numberTreeListColumn.OptionsColumn.AllowMove = false;
			this.numberTreeListColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.numberTreeListColumn.OptionsColumn.AllowSize = false;
			this.numberTreeListColumn.OptionsColumn.AllowSort = false;
			this.numberTreeListColumn.OptionsColumn.FixedWidth = true;
			this.numberTreeListColumn.OptionsColumn.ReadOnly = true;
			this.numberTreeListColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.numberTreeListColumn.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
			this.numberTreeListColumn.Visible = true;
			this.numberTreeListColumn.VisibleIndex = 0;
			this.numberTreeListColumn.Width = 34;
			// 
			// imageTreeListColumn
			// 
			this.imageTreeListColumn.AppearanceCell.Options.UseBackColor = true;
			this.imageTreeListColumn.Caption = "Image";
			this.imageTreeListColumn.FieldName = "Image";
			this.imageTreeListColumn.Name = "imageTreeListColumn";
			this.imageTreeListColumn.OptionsColumn.AllowMove = false;
			this.imageTreeListColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.imageTreeListColumn.OptionsColumn.AllowSize = false;
			this.imageTreeListColumn.OptionsColumn.AllowSort = false;
			this.imageTreeListColumn.OptionsColumn.FixedWidth = true;
			this.imageTreeListColumn.OptionsColumn.ReadOnly = true;
			this.imageTreeListColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.imageTreeListColumn.Visible = true;
			this.imageTreeListColumn.VisibleIndex = 1;
			this.imageTreeListColumn.Width = 182;
			// 
			// fullSizeTreeListColumn
			// 
			this.fullSizeTreeListColumn.AppearanceCell.Options.UseBackColor = true;
			this.fullSizeTreeListColumn.Caption = "Full size image";
			this.fullSizeTreeListColumn.FieldName = "Full size image";
			this.fullSizeTreeListColumn.Name = "fullSizeTreeListColumn";
			this.fullSizeTreeListColumn.OptionsColumn.AllowMove = false;
			this.fullSizeTreeListColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.fullSizeTreeListColumn.OptionsColumn.AllowSize = false;
			this.fullSizeTreeListColumn.OptionsColumn.AllowSort = false;
			this.fullSizeTreeListColumn.OptionsColumn.ReadOnly = true;
			this.fullSizeTreeListColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.fullSizeTreeListColumn.Visible = true;
			this.fullSizeTreeListColumn.VisibleIndex = 2;
			this.fullSizeTreeListColumn.Width = 232;
			// 
			// addImagesButton
			// 
			this.addImagesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.addImagesButton.Location = new System.Drawing.Point(403, 252);
			this.addImagesButton.Name = "addImagesButton";
			this.addImagesButton.Size = new System.Drawing.Size(94, 23);
			this.addImagesButton.TabIndex = 3;
			this.addImagesButton.Text = "Add Images(s)...";
			this.addImagesButton.Click += new System.EventHandler(this.addImagesButton_Click);
			// 
			// importMediaButton
			// 
			this.importMediaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.importMediaButton.Location = new System.Drawing.Point(10, 474);
			this.importMediaButton.Name = "importMediaButton";
			this.importMediaButton.Size = new System.Drawing.Size(89, 23);
			this.importMediaButton.TabIndex = 8;
			this.importMediaButton.Text = "Import Media...";
			this.importMediaButton.Click += new System.EventHandler(this.importMediaButton_Click);
			// 
			// exportMediaButton
			// 
			this.exportMediaButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.exportMediaButton.Location = new System.Drawing.Point(105, 474);
			this.exportMediaButton.Name = "exportMediaButton";
			this.exportMediaButton.Size = new System.Drawing.Size(86, 23);
			this.exportMediaButton.TabIndex = 9;
			this.exportMediaButton.Text = "Export Media...";
			this.exportMediaButton.Click += new System.EventHandler(this.exportMediaButton_Click);
			// 
			// addEpisodeButton
			// 
			this.addEpisodeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.addEpisodeButton.Location = new System.Drawing.Point(320, 386);
			this.addEpisodeButton.Name = "addEpisodeButton";
			this.addEpisodeButton.Size = new System.Drawing.Size(75, 23);
			this.addEpisodeButton.TabIndex = 1;
			this.addEpisodeButton.Text = "Add Episode";
			this.addEpisodeButton.Click += new System.EventHandler(this.addEpisodeButton_Click);
			// 
			// episodesGroupControl
			// 
			this.episodesGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.episodesGroupControl.Controls.Add(this.subgameTreeList);
			this.episodesGroupControl.Controls.Add(this.addEpisodeButton);
			this.episodesGroupControl.Location = new System.Drawing.Point(518, 49);
			this.episodesGroupControl.Name = "episodesGroupControl";
			this.episodesGroupControl.Size = new System.Drawing.Size(400, 414);
			this.episodesGroupControl.TabIndex = 7;
			this.episodesGroupControl.Text = "Subgame Episodes";
			// 
			// subgameTreeList
			// 
			this.subgameTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.subgameTreeList.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.subgameTreeList.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.subgameTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.episodesTreeListColumn,
            this.episodesFilesTreeListColumn});
			this.subgameTreeList.Location = new System.Drawing.Point(5, 25);
			this.subgameTreeList.Name = "subgameTreeList";
			this.subgameTreeList.BeginUnboundLoad();
			this.subgameTreeList.AppendNode(new object[] {
            "Subgame",
            null}, -1);
			this.subgameTreeList.EndUnboundLoad();
			this.subgameTreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDownFocused;
			this.subgameTreeList.OptionsMenu.EnableColumnMenu = false;
			this.subgameTreeList.OptionsMenu.EnableFooterMenu = false;
			this.subgameTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.subgameTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.subgameTreeList.OptionsView.ShowColumns = false;
			this.subgameTreeList.OptionsView.ShowHorzLines = false;
			this.subgameTreeList.OptionsView.ShowIndicator = false;
			this.subgameTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.episodeFileRepositoryItemButtonEdit});
			this.subgameTreeList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
			this.subgameTreeList.Size = new System.Drawing.Size(392, 357);
			this.subgameTreeList.TabIndex = 0;
			this.subgameTreeList.DragNodes += new System.EventHandler<DragNodesEventArgs>(this.subgameTreeList_DragNodes);
			this.subgameTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.episodesTreeList_CustomNodeCellEdit);
			this.subgameTreeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.episodesTreeList_CustomDrawNodeCell);
			// 
			// episodesTreeListColumn
			// 
			this.episodesTreeListColumn.Name = "episodesTreeListColumn";
			this.episodesTreeListColumn.OptionsColumn.ReadOnly = true;
			this.episodesTreeListColumn.Visible = true;
			this.episodesTreeListColumn.VisibleIndex = 0;
			// 
			// episodesFilesTreeListColumn
			// 
			this.episodesFilesTreeListColumn.Name = "episodesFilesTreeListColumn";
			this.episodesFilesTreeListColumn.OptionsColumn.ReadOnly = true;
			this.episodesFilesTreeListColumn.Visible = true;
			this.episodesFilesTreeListColumn.VisibleIndex = 1;
			// 
			// episodeFileRepositoryItemButtonEdit
			// 
			this.episodeFileRepositoryItemButtonEdit.AutoHeight = false;
			this.episodeFileRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Replace Video", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
			this.episodeFileRepositoryItemButtonEdit.Name = "episodeFileRepositoryItemButtonEdit";
			this.episodeFileRepositoryItemButtonEdit.NullText = "[Empty]";
			this.episodeFileRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.episodeFileRepositoryItemButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.episodeFileRepositoryItemButtonEdit_ButtonClick);
			// 
			// saveButton
			// 
			this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.saveButton.Location = new System.Drawing.Point(758, 474);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 10;
			this.saveButton.Text = "Create";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(839, 474);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 11;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// subgameLabel
			// 
			this.subgameLabel.Location = new System.Drawing.Point(10, 12);
			this.subgameLabel.Name = "subgameLabel";
			this.subgameLabel.Size = new System.Drawing.Size(78, 13);
			this.subgameLabel.TabIndex = 0;
			this.subgameLabel.Text = "Subgame Name:";
			// 
			// coinsLabel
			// 
			this.coinsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.coinsLabel.Location = new System.Drawing.Point(523, 15);
			this.coinsLabel.Name = "coinsLabel";
			this.coinsLabel.Size = new System.Drawing.Size(76, 13);
			this.coinsLabel.TabIndex = 2;
			this.coinsLabel.Text = "Available Coins:";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(10, 30);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(57, 13);
			this.descriptionLabel.TabIndex = 4;
			this.descriptionLabel.Text = "Description:";
			// 
			// coinsCheckedComboBoxEdit
			// 
			this.coinsCheckedComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.coinsCheckedComboBoxEdit.EditValue = "";
			this.coinsCheckedComboBoxEdit.Location = new System.Drawing.Point(602, 12);
			this.coinsCheckedComboBoxEdit.Name = "coinsCheckedComboBoxEdit";
			this.coinsCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.coinsCheckedComboBoxEdit.Properties.PopupSizeable = false;
            this.coinsCheckedComboBoxEdit.Properties.SeparatorChar = ';';
			this.coinsCheckedComboBoxEdit.Properties.ShowButtons = false;
			this.coinsCheckedComboBoxEdit.Properties.ShowPopupCloseButton = false;
			this.coinsCheckedComboBoxEdit.Size = new System.Drawing.Size(316, 20);
			this.coinsCheckedComboBoxEdit.TabIndex = 3;
			this.coinsCheckedComboBoxEdit.Validated += new System.EventHandler(this.coinsCheckedComboBoxEdit_Validated);
			// 
			// exportFilesBackgroundWorker
			// 
			this.exportFilesBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.exportFilesBackgroundWorker_DoWork);
			this.exportFilesBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.exportFilesBackgroundWorker_RunWorkerCompleted);
			// 
			// saveBackgroundWorker
			// 
			this.saveBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.saveBackgroundWorker_DoWork);
			this.saveBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.saveBackgroundWorker_RunWorkerCompleted);
			// 
			// elementHost
			// 
			this.elementHost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.elementHost.Location = new System.Drawing.Point(10, 49);
			this.elementHost.Name = "elementHost";
			this.elementHost.Size = new System.Drawing.Size(502, 128);
			this.elementHost.TabIndex = 5;
			this.elementHost.Text = "elementHost";
			this.elementHost.Child = this.htmlEditorView;
			// 
			// JokerslotSubgameForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(926, 509);
			this.Controls.Add(this.elementHost);
			this.Controls.Add(this.coinsCheckedComboBoxEdit);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.coinsLabel);
			this.Controls.Add(this.subgameLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.episodesGroupControl);
			this.Controls.Add(this.exportMediaButton);
			this.Controls.Add(this.importMediaButton);
			this.Controls.Add(this.bannerAndGalleryGoupControl);
			this.Controls.Add(this.nameTextEdit);
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "JokerslotSubgameForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Create New Jokerslot Subgame";
			this.Load += new System.EventHandler(this.JokerslotSubgameForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.nameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bannerAndGalleryGoupControl)).EndInit();
			this.bannerAndGalleryGoupControl.ResumeLayout(false);
			this.bannerAndGalleryGoupControl.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bannerButtonEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.galleryTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.episodesGroupControl)).EndInit();
			this.episodesGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.subgameTreeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.episodeFileRepositoryItemButtonEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.coinsCheckedComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private TextEdit nameTextEdit;
		private GroupControl bannerAndGalleryGoupControl;
		private SimpleButton importMediaButton;
		private SimpleButton exportMediaButton;
		private SimpleButton addEpisodeButton;
		private GroupControl episodesGroupControl;
		private SimpleButton saveButton;
		private SimpleButton cancelButton;
		private LabelControl subgameLabel;
		private LabelControl coinsLabel;
		private SimpleButton addImagesButton;
		private LabelControl descriptionLabel;
		private LabelControl bannerLabel;
		/// <summary>
		/// Both tree lists are DragNodesTreeList, whose DragNodes event drives the reorder
		/// handlers.
		/// </summary>
		private DragNodesTreeList galleryTreeList;
		private DragNodesTreeList subgameTreeList;
		private TreeListColumn imageTreeListColumn;
		private TreeListColumn numberTreeListColumn;
		private TreeListColumn fullSizeTreeListColumn;
		private TreeListColumn episodesTreeListColumn;
		private TreeListColumn episodesFilesTreeListColumn;
		private CheckedComboBoxEdit coinsCheckedComboBoxEdit;
		private ButtonEdit bannerButtonEdit;
		/// <summary>
		/// Video editor for episode rows, assigned per cell in CustomNodeCellEdit; its Plus button
		/// runs episodeFileRepositoryItemButtonEdit_ButtonClick.
		/// </summary>
		private RepositoryItemButtonEdit episodeFileRepositoryItemButtonEdit;
		private DXValidationProvider dxValidationProvider;
		/// <summary>
		/// The DoWork handlers of both workers touch only the bean, and their RunWorkerCompleted
		/// handlers update the controls.
		/// </summary>
		private BackgroundWorker exportFilesBackgroundWorker;
		private BackgroundWorker saveBackgroundWorker;
		private System.Windows.Forms.Integration.ElementHost elementHost;
		/// <summary>
		/// WPF HTML editor hosted in elementHost; the Description property reads and writes its
		/// Text.
		/// </summary>
		private Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.HtmlEditorView htmlEditorView;
		#endregion
	}
}
