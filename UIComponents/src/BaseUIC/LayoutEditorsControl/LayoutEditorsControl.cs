/*
 * Builds a DevExpress layout of editors for the properties of one object, reads edited values back
 * into it and validates them. LoadObject clears the layout, then AddObject puts uncategorised
 * properties straight into the root group and categorised ones into captioned groups, and
 * AddControl creates each editor through the converter factory. Two dictionaries keyed by property
 * name link each converter to its property wrapper. FillControls and the Refresh methods push
 * model values out to the editors, and UpdateModel writes editor values back. A user edit sets
 * IsChanged and raises EditorValueChanged; validation rules are attached per control and checked
 * by ValidateControls. SetGuiConvertersFactory must be called before LoadObject builds editors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.ViewInfo;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Time;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using Com.Torsatra.ServiceManager.UIComponents.Common;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.Utils;

using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
	public class LayoutEditorsControl : XtraUserControl
	{
		#region Fields

		/// <summary>
		/// Sizes in pixels used by AddControl for item padding, caption-driven height growth, memo
		/// height limits and the width cap of length-limited text editors.
		/// </summary>
		private const int ITEM_VERTICAL_PADDING = 1;
		private const int PADDING_INCREMENT = 2;
		private const int HEIGHT_INCREMENT = 5;
		private const int MIN_PREFERRED_LENGTH = 5;
		private const int TEXT_TO_CONTROL_DISTANCE = 7;
		private const int MARGIN = 10;
		private const int MEMO_EDIT_MAX_LINES = 10;
		private const int DEFAULT_FONT_CHAR_WIDTH = 8;
		private const int LIMITED_CONTROL_MAX_WIDTH = 200;

		private const string HELP_ICON_TOOLTIP = "Click to view Help.";

		/// <summary>
		/// DevExpress Padding takes left, right, top, bottom, so each category group gets 7 on the
		/// left, 5 on the right, 5 on top and 7 at the bottom.
		/// </summary>
		private static readonly Padding			GroupPadding		= new Padding(TEXT_TO_CONTROL_DISTANCE, TEXT_TO_CONTROL_DISTANCE - 2, TEXT_TO_CONTROL_DISTANCE - 2, TEXT_TO_CONTROL_DISTANCE);
		/// <summary>
		/// Memo editors are never sized taller than ten lines; taller text scrolls inside this
		/// height.
		/// </summary>
		private static readonly int				MemoEditMaxHeight	= DevExpressControlHelper.GetMemoEditHeight(MEMO_EDIT_MAX_LINES);

		/// <summary>
		/// Converter for each displayed property, keyed by property name; it always holds the same
		/// keys as propertyDescriptorsDictionary because AddControl adds to both and Clear empties
		/// both.
		/// </summary>
		private readonly IDictionary<string, IGUIConverter> controlsDictionary = new Dictionary<string, IGUIConverter>();
		private readonly IDictionary<string, DescWrapper> propertyDescriptorsDictionary = new Dictionary<string, DescWrapper>();
		/// <summary>
		/// Set only by the two-argument constructor; in card view AddControl narrows editors to
		/// their validity length.
		/// </summary>
		private readonly bool isCardView;

		private IGUIConvertersFactory guiConvertersFactory;
		private IFormatProvider formatProvider;

		private BaseLayoutEditorsModel model;
		private bool isReadonlyObject;

		private IContainer components;
		private DXValidationProvider dxValidationProvider;
		private LayoutControl layoutControl;
		private LayoutControlGroup layoutControlGroup;
		private DefaultToolTipController defaultToolTipController;

		/// <summary>
		/// Raised by Control_EditValueChanged for every user edit, before IsChanged is set.
		/// </summary>
		internal EventHandler EditorValueChanged;

		/// <summary>
		/// Handlers are attached to and detached from each IManualValidatedControl editor as it is
		/// added or cleared.
		/// </summary>
		internal event EventHandler<BoolEventArgs> ControlManualValidated;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Protected, so only subclasses create this control; the clock subscriptions wait for Load
		/// and are removed again in Dispose.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected LayoutEditorsControl()
		{
			InitializeComponent();

			layoutControl.OptionsItemText.TextToControlDistance = TEXT_TO_CONTROL_DISTANCE;

			Load += OnLoad;
		}

		/// <summary>
		/// Time zone offset changes and day changes both reach the virtual OnTimeChanged hook.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			TimeZoneManager.Instance.OnTimeOffsetChanged += OnTimeOffsetChanged;
			SystemClock.Instance.DayChanged += OnTimeChanged;
		}

		/// <summary>
		/// Runs the default constructor first, then replaces its default text-to-control distance.
		/// </summary>
		protected LayoutEditorsControl(int textToControlDistance, bool isCardView)
			: this()
		{
			layoutControl.OptionsItemText.TextToControlDistance = textToControlDistance;

			this.isCardView = isCardView;
		}

		#endregion Constructors

		#region Properties

		private IServer Server
		{
			get { return model.Server; }
		}

		internal void SetMenuManager(IDXMenuManager value)
		{
			layoutControl.MenuManager = value;
		}

		/// <summary>
		/// Height of the layout content minus the visible client height; a positive result is how
		/// much of the content does not fit without scrolling.
		/// </summary>
		public int UnScrollableHeight
		{
			get { return layoutControlGroup.ViewInfo.BoundsRelativeToControl.Height - layoutControl.ClientHeight; }
		}

		#endregion Properties

		#region Public methods

		public void SetFormatProvider(IFormatProvider provider)
		{
			formatProvider = provider;
		}

		public void SetGuiConvertersFactory(IGUIConvertersFactory factory)
		{
			guiConvertersFactory = factory;
		}

		/// <summary>
		/// Must be set before LoadObject, because AddControl reads it to make editors and
		/// validation rules read-only.
		/// </summary>
		public void SetReadOnly(bool value = true)
		{
			isReadonlyObject = value;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object ViewedObject
		{
			get { return model?.OriginalObject; }
		}

		/// <summary>
		/// Replaces any current editors; the model is stored even when it wraps no object, in which
		/// case the layout stays empty.
		/// </summary>
		public void LoadObject(BaseLayoutEditorsModel obj)
		{
			Clear();

			model = obj;

			if (model.OriginalObject == null)
			{
				return;
			}

			// If building the editors fails, everything already added is cleared before the
			// exception is rethrown, so no half-built layout is left.
			try
			{
				var descriptors = model.GetPropertyWrappers().ToList();

				try
				{
					layoutControl.BeginUpdate();
					AddObject(model.GetObjectPropertiesDescriptor(), descriptors, model.IsContextHelp());
				}
				finally
				{
					layoutControl.EndUpdate();
				}
			}
			catch (Exception)
			{
				Clear();
				throw;
			}
		}

		internal bool IsChanged
		{
			get;
			set;
		}

		/// <summary>
		/// Undoes every subscription made in AddControl and AddControlValidationRules, disposes
		/// each converter and editor, and empties the layout and both dictionaries.
		/// </summary>
		internal void Clear()
		{
			layoutControl.BeginUpdate();

			try
			{
				foreach (var item in controlsDictionary.Values)
				{
					var control = item.Control;

					// The validation branches below mirror AddControlValidationRules: controls
					// with their own rules reset them, others lose their provider rule and
					// Validated handler.
					item.EditValueChanged -= Control_EditValueChanged;

					var manualValidatedControl = control as IManualValidatedControl;
					if (manualValidatedControl != null)
					{
						manualValidatedControl.ManualValidated -= ControlManualValidated;
					}

					var validatedControl = control as IValidatedControl;
					if (validatedControl != null)
					{
						validatedControl.ResetValidationRules(dxValidationProvider);
					}
					else
					{
						dxValidationProvider.SetValidationRule(control, null);
						control.Validated -= Control_Validated;
					}

					var pairControl = control as PairEditorsControl;
					if (pairControl != null)
					{
						pairControl.EditValidated -= Control_Validated;
					}

					var labelledControl = control as LabelledEditorsControl;
					if (labelledControl != null)
					{
						labelledControl.EditValidated -= Control_Validated;
					}

					// Converters that own resources are disposed along with the editor they wrap.
					var disposableItem = item as IDisposable;
					if (disposableItem != null)
					{
						disposableItem.Dispose();
					}
					item.Control.Dispose();
				}

				layoutControl.Clear();
			}
			finally
			{
				layoutControl.EndUpdate();
			}
			// Dictionaries are emptied after the loop because it enumerates controlsDictionary.
			controlsDictionary.Clear();
			propertyDescriptorsDictionary.Clear();

			IsChanged = false;
		}

		/// <summary>
		/// Properties that are not browsable, not displayed or named "Selection" get no editor.
		/// Uncategorised properties go directly into the root group in list order; categorised ones
		/// are collected first so that whole groups can be added before their editors.
		/// </summary>
		private void AddObject(IObjectPropertiesDescriptor objectPropertiesDescriptor, IReadOnlyList<DescWrapper> propDescWrappers, bool isContextHelp)
		{
			if (propDescWrappers == null)
			{
				return;
			}

			// Outer key is the category order, so groups are added in ascending order; inner key
			// is the category name, so a name repeated at the same order shares one group.
			var groupDictionaries = new SortedDictionary<int, IDictionary<string, LayoutControlGroup>>();
			var displayedPropDescWrappers = new List<DescWrapper>();
			foreach (var propDescWrapper in propDescWrappers.Where(p => p.IsBrowsable && p.IsDisplayed && (p.Name != "Selection")))
			{
				// A property with HasCategory but an empty category name is treated as
				// uncategorised.
				if (propDescWrapper.HasCategory && !String.IsNullOrEmpty(propDescWrapper.CategoryName))
				{
					displayedPropDescWrappers .Add(propDescWrapper);

					var categoryName = propDescWrapper.CategoryName;
					var categoryOrder = propDescWrapper.CategoryOrder;
					IDictionary<string, LayoutControlGroup> groups;
					if (!groupDictionaries.ContainsKey(categoryOrder))
					{
						groups = new Dictionary<string, LayoutControlGroup>();
						groupDictionaries.Add(categoryOrder, groups);
					}
					else
					{
						groups = groupDictionaries[categoryOrder];
					}
					if (!groups.ContainsKey(categoryName))
					{
						var group = new LayoutControlGroup
										{
											Name = categoryName + "Group",
											Text = categoryName,
											Padding = GroupPadding,
											ExpandButtonVisible = false
										};
						groups.Add(categoryName, group);
					}
				}
				else
				{
					var value = model.GetValue(propDescWrapper);

					var validityData = model.GetValidityData(propDescWrapper);
					AddControl(layoutControlGroup, propDescWrapper, validityData, value);
				}
			}
			// In context-help mode only groups of the lowest category order get the help icon;
			// layoutControl_MouseDown opens help when that icon is clicked.
			if (isContextHelp)
			{
				if (groupDictionaries.Any())
				{
					foreach (var group in groupDictionaries.First().Value.Values)
					{
						group.CaptionImage = Resources.KnowledgebaseArticle;
						group.OptionsToolTip.IconToolTip = HELP_ICON_TOOLTIP;
						group.CaptionImageLocation = GroupElementLocation.AfterText;
					}
				}
			}

			foreach (var group in groupDictionaries.Values.SelectMany(groups => groups.Values))
			{
				layoutControlGroup.AddGroup(group);
			}

			// Each categorised property finds its group by the same order and name used when the
			// group was created.
			foreach (var propDescWrapper in displayedPropDescWrappers)
			{
				var group = groupDictionaries[propDescWrapper.CategoryOrder][propDescWrapper.CategoryName];

				var value = model.GetValue(propDescWrapper);

				var validityData = model.GetValidityData(propDescWrapper);
				AddControl(group, propDescWrapper, validityData, value);
			}

			// Editors have to exist before these helpers run over the control tree.
			DevExpressControlHelper.IncludeBarManager(this);
			DevExpressControlHelper.SetStyleForReadonlyControls(this);
		}

		/// <summary>
		/// Returns true only if the provider finds no invalid control and every manually validated
		/// editor reports valid. On a provider failure the first invalid editor is focused and its
		/// rule's error text shown as a hint.
		/// </summary>
		public bool ValidateControls()
		{
			var invalidControlsCount = 0;

			if (!dxValidationProvider.Validate())
			{
				invalidControlsCount++;

				var control = (BaseEdit)dxValidationProvider.GetInvalidControls().First();
				control.Select();

				defaultToolTipController.DefaultController.ShowHint(dxValidationProvider.GetValidationRule(control).ErrorText, control, ToolTipLocation.Default);
			}

			// Manually validated editors are checked separately because the provider does not
			// cover them.
			foreach (var item in controlsDictionary.Values)
			{
				var control = item.Control;
				var manualValidatedControl = control as IManualValidatedControl;
				if (manualValidatedControl != null && !manualValidatedControl.IsValid())
				{
					invalidControlsCount++;
				}
			}

			return invalidControlsCount == 0;
		}

		/// <summary>
		/// Hides the error hint and clears errors from both the provider and the manually validated
		/// editors.
		/// </summary>
		public void ClearErrors()
		{
			defaultToolTipController.DefaultController.HideHint();
			// A copy is taken so that removing errors does not change the collection being
			// enumerated.
			var controls = new List<Control>(dxValidationProvider.GetInvalidControls());
			foreach (var control in controls)
			{
				dxValidationProvider.RemoveControlError(control);
			}

			foreach (var item in controlsDictionary.Values)
			{
				var control = item.Control;
				var manualValidatedControl = control as IManualValidatedControl;
				if (manualValidatedControl != null)
				{
					manualValidatedControl.ClearErrors();
				}
			}
		}

		/// <summary>
		/// Writes editor values into the model and marks the form unchanged.
		/// </summary>
		public void UpdateAndSaveModel()
		{
			UpdateModel();
			IsChanged = false;
		}

		/// <summary>
		/// Discards unsaved edits by refilling every editor from the model's current object.
		/// </summary>
		internal void Reload()
		{
			ClearErrors();
			RefreshControls();

			IsChanged = false;
		}

		/// <summary>
		/// The new object must be of the same type as the loaded one, because the existing editors
		/// and descriptors are reused for it.
		/// </summary>
		internal void Reload(object obj)
		{
			model.CheckSameObjectType(obj);
			model.OriginalObject = obj;
			Reload();
		}

		/// <summary>
		/// A descriptor with a value formatter decides the displayed value; otherwise an
		/// IReportValue is unwrapped to its inner value, and anything else is shown unchanged.
		/// </summary>
		private static object ConvertValue(IPropertyDescriptor propertyDescriptor, object value, object obj)
		{
			if (propertyDescriptor?.ValueFormatter != null)
			{
				return propertyDescriptor.GetValue(value, obj);
			}
			if (value is IReportValue reportValue)
			{
				return reportValue.Value;
			}
			return value;
		}

		/// <summary>
		/// Copies each property of obj into its editor without rebuilding the layout.
		/// </summary>
		internal void FillControls(object obj)
		{
			model.CheckSameObjectType(obj);

			layoutControl.BeginUpdate();

			try
			{
				foreach (var item in controlsDictionary)
				{
					var propertyDescriptor = propertyDescriptorsDictionary[item.Key];

					// Read-only fields are filled too, so a reloaded object shows its own values.
					var descriptor = GetPropertyDescriptor(item.Key);

					var control = item.Value;

					// The change handler is detached while the value is set, so filling from code
					// raises no EditorValueChanged and does not set IsChanged.
					control.EditValueChanged -= Control_EditValueChanged;
					control.Value = ConvertValue(descriptor, propertyDescriptor.GetValue(obj), obj);
					control.EditValueChanged += Control_EditValueChanged;
				}
			}
			finally
			{
				layoutControl.EndUpdate();
			}
		}

		private static bool IsDateTime(Type type)
		{
			return type == typeof(DateTime);
		}

		private static bool IsDateTimeRange(Type type)
		{
			return typeof(BLDateTimeRange).IsAssignableFrom(type);
		}

		/// <summary>
		/// Assigning the current value back makes the converter's setter run again, so the shown
		/// value is rebuilt with the current settings.
		/// </summary>
		private void RefreshValue(string propertyName)
		{
			var control = controlsDictionary[propertyName];
			control.Value = control.Value;
		}

		/// <summary>
		/// For a read-only object, formatted values are recomputed from the model; otherwise
		/// date-time range editors are re-rendered.
		/// </summary>
		protected void RefreshDateTimes()
		{
			layoutControl.BeginUpdate();

			try
			{
				foreach (var propertyDescriptor in propertyDescriptorsDictionary.Values)
				{
					var propertyName = propertyDescriptor.Name;

					if (isReadonlyObject)
					{
						var descriptor = GetPropertyDescriptor(propertyName);
						if (descriptor.ValueFormatter != null)
						{
							controlsDictionary[propertyName].Value = descriptor.GetValue(model.GetValue(propertyDescriptor), ViewedObject);
						}
					}
					else
					{
						var propertyType = propertyDescriptor.GetInnerProperty();

						if (IsDateTime(propertyType))
						{
							if (isReadonlyObject)
							{
								controlsDictionary[propertyName].Value = model.GetValue(propertyDescriptor);
							}
						}
						else if (IsDateTimeRange(propertyType))
						{
							RefreshValue(propertyName);
						}
					}
				}
			}
			finally
			{
				layoutControl.EndUpdate();
			}

		}

		/// <summary>
		/// Re-renders every date-time range editor, whatever the read-only state.
		/// </summary>
		protected void RefreshDateTimeRanges()
		{
			layoutControl.BeginUpdate();

			try
			{
				foreach (var propertyDescriptor in propertyDescriptorsDictionary.Values)
				{
					if (IsDateTimeRange(propertyDescriptor.GetInnerProperty()))
					{
						RefreshValue(propertyDescriptor.Name);
					}
				}
			}
			finally
			{
				layoutControl.EndUpdate();
			}
		}

		/// <summary>
		/// Does nothing when the model wraps no object.
		/// </summary>
		public void RefreshControls()
		{
			var obj = model.OriginalObject;
			if (obj != null)
			{
				FillControls(obj);
			}
		}

		/// <summary>
		/// Converts each editor value to its property type and writes it to the model; read-only
		/// properties, and every property of a read-only object, are skipped.
		/// </summary>
		public void UpdateModel()
		{
			foreach (var item in controlsDictionary)
			{
				var descWrapper = propertyDescriptorsDictionary[item.Key];
				if (!isReadonlyObject && !model.IsReadOnlyProperty(descWrapper))
				{
					var customValue = TypeHelper.ChangeType(item.Value.Value, descWrapper.PropertyType);

					model.SetValue(descWrapper, customValue);
				}
			}
		}

		#endregion Public methods

		#region Private methods

		/// <summary>
		/// Returns null when the model has no object-level descriptor or no descriptor for the
		/// field.
		/// </summary>
		private IPropertyDescriptor GetPropertyDescriptor(string field)
		{
			return model.GetObjectPropertiesDescriptor()?.GetPropertyDescriptor(field);
		}

		/// <summary>
		/// Creates the editor for one property through the converter factory, styles and sizes it,
		/// attaches validation when editable, registers it in both dictionaries and wraps it in a
		/// captioned layout item added to layoutGroup. A property name already present in the
		/// dictionaries makes Add throw.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		private void AddControl(LayoutGroup layoutGroup, DescWrapper propDesc, ValidityData validityData, object value)
		{
			// The whole object being read-only overrides each property's own flag.
			var readOnly = isReadonlyObject || model.IsReadOnlyProperty(propDesc);
			var propertyDescriptor = GetPropertyDescriptor(propDesc.Name);
			var converter = guiConvertersFactory.CreateConverter(propDesc, propertyDescriptor, Server, validityData, formatProvider, readOnly, isCardView, value);
			converter.Value = ConvertValue(propertyDescriptor, value, ViewedObject);

			// The descriptor's description wins over the wrapper's; a value description, when
			// present, replaces it as the editor tooltip, while the caption tooltip keeps the
			// description.
			var tooltipText = propertyDescriptor?.GetDescriptionText(Server) ?? propDesc.DescriptionText;

			var valueDescription = propertyDescriptor?.GetValueDescription(value, ViewedObject);
			converter.SetTooltip(valueDescription ?? tooltipText);

			converter.EditValueChanged += Control_EditValueChanged;

			var control = converter.Control;

			// GetColor gives the object-level color formatter priority over the property's own
			// color.
			var controlForeColor = GetColor(propertyDescriptor, value);
			if (controlForeColor != null)
			{
				control.ForeColor = controlForeColor.Value;
			}

			DevExpressControlHelper.SetMouseDownEvent(control);

			if (control is IManualValidatedControl manualValidatedControl)
			{
				manualValidatedControl.ManualValidated += ControlManualValidated;
			}

			// Width is eight pixels per allowed character, capped at 200: a limit of 10 gives 80,
			// a limit of 30 gives 240 and is cut to 200.
			if (propDesc.MaxInputLength > 0)
			{
				var controlWidth = propDesc.MaxInputLength * DEFAULT_FONT_CHAR_WIDTH;
				if (controlWidth > LIMITED_CONTROL_MAX_WIDTH)
				{
					controlWidth = LIMITED_CONTROL_MAX_WIDTH;
				}
				control.MaximumSize = new Size(controlWidth, control.Size.Height);
				((TextEdit)control).Properties.MaxLength = propDesc.MaxInputLength;
			}

			// Read-only editors get an image from the descriptor instead of validation rules.
			if (readOnly)
			{
				if (propertyDescriptor != null)
				{
					SetControlImage(control, propertyDescriptor, value);
				}
			}
			else
			{
				if (control is BaseEdit && validityData != null)
				{
					var validityLength = validityData.Length;
					if (isCardView && validityLength != 0)
					{
						// For a validity length of 3 and an 8.25 pt font: max(3, 5) is 5, 5 times
						// 8.25 is 41.25, rounded to 41, plus the critical error icon width.
						var controlWidth = (int)Math.Round((Math.Max(validityLength, MIN_PREFERRED_LENGTH) * control.Font.SizeInPoints)) + DXErrorProvider.GetErrorIconInternal(ErrorType.Critical).Width;
						control.MinimumSize = new Size(0, control.Height);
						control.MaximumSize = new Size(controlWidth, control.Height);
					}
				}

				AddControlValidationRules(control, propDesc, validityData);

				if (control is PairEditorsControl pairControl)
				{
					pairControl.EditValidated += Control_Validated;
				}

				if (control is LabelledEditorsControl labelledControl)
				{
					labelledControl.EditValidated += Control_Validated;
				}
			}

			// Both dictionaries are filled here, after the editor is fully set up.
			propertyDescriptorsDictionary.Add(propDesc.Name, propDesc);
			controlsDictionary.Add(propDesc.Name, converter);

			// The current item count gives the control and its layout item names that differ from
			// earlier items.
			var itemIndex = layoutControl.Items.Count;
			control.Name = $"control{itemIndex}";

			var captionText = propertyDescriptor?.GetDisplayText(Server) ?? propDesc.DisplayName;
			var layoutControlItem = new LayoutControlItem
										{
											Control = control,
											TextVisible = true,
											Text = captionText,
											Name = $"layoutControlItem{itemIndex}",
											OptionsToolTip = {ToolTip = tooltipText},
											AllowHtmlStringInCaption = propertyDescriptor != null && propertyDescriptor.IsHtml,
											Visibility = propDesc.IsHiddenInCard ? LayoutVisibility.Never : LayoutVisibility.Always
										};

			//what group the control belongs to
			layoutGroup.Add(layoutControlItem);

			//the name of the property being controlled 
			layoutControlItem.Tag = propDesc.Name;

			// Memo editors get a 50-pixel minimum height; read-only non-HTML memos are also sized
			// to their text, up to MemoEditMaxHeight.
			if (propDesc.IsShowAsMemo || (propertyDescriptor != null && propertyDescriptor.IsMemo))
			{
				var memoEdit = control as MemoEdit;

				if (memoEdit != null)
				{
					memoEdit.MinimumSize = new Size(control.Size.Width, 50);
					if ((propertyDescriptor == null || !propertyDescriptor.IsHtml) && readOnly)
					{
						var preferredHeight = DevExpressControlHelper.GetMemoEditHeight(memoEdit);
						var suggestedHeight = Math.Min(MemoEditMaxHeight, preferredHeight);

						// If the text's preferred height fits under the cap, no scroll bars are
						// shown; otherwise the height is recomputed with room for scroll bars and
						// the editor scrolls.
						if (preferredHeight == suggestedHeight)
						{
							//no vertical sb
							memoEdit.Properties.ScrollBars = ScrollBars.None;
						}
						else
						{
							//at least two vertical sbs
							preferredHeight = DevExpressControlHelper.GetMemoEditHeight(memoEdit, true);
						}

						memoEdit.MinimumSize = new Size(memoEdit.MinimumSize.Width, suggestedHeight);
						memoEdit.MaximumSize = new Size(memoEdit.MaximumSize.Width, preferredHeight);
					}
				}
			}

			//increase height when char may cut
			var captionSize = TextRenderer.MeasureText(captionText, control.Font); //to get caption height
			// If the caption is taller than the editor, the item is fixed at caption height plus
			// five: a 16-pixel caption over a 14-pixel editor gives 21, and the padding grows from
			// 1 to 3.
			var paddingIncrement = ITEM_VERTICAL_PADDING;
			if (captionSize.Height > control.Height)
			{
				layoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;

				var suggestedHeight = captionSize.Height + HEIGHT_INCREMENT;

				//Note: setting MinSize & MaxSize could make some layout items fail to display
				layoutControlItem.MinSize = new Size(layoutControlItem.MinSize.Width, suggestedHeight);
				layoutControlItem.MaxSize = new Size(layoutControlItem.MaxSize.Width, suggestedHeight);

				layoutControlItem.ControlAlignment = ContentAlignment.MiddleCenter;

				paddingIncrement += PADDING_INCREMENT; //to make sure that Messagebox does not cut the caption text
			}

			// The top padding also gets MARGIN for properties flagged IsMargin: 3 becomes 13,
			// while the bottom keeps 3.
			var padding = paddingIncrement;
			if (propDesc.IsMargin)
			{
				padding += MARGIN;
			}
			layoutControlItem.Padding = new Padding(layoutControlItem.Padding.Left, layoutControlItem.Padding.Right, padding, paddingIncrement);

			// Values that provide context help show a help icon on the caption; clicking it is
			// handled in layoutControl_MouseDown.
			if (value is IContextHelp)
			{
				layoutControlItem.Image = Resources.KnowledgebaseArticle;
				layoutControlItem.OptionsToolTip.IconToolTip = HELP_ICON_TOOLTIP;
				layoutControlItem.ImageAlignment = ContentAlignment.MiddleRight;
			}

			// An info icon replaces any help icon set above, and its text replaces the caption
			// tooltip.
			if (propDesc.HasIconInfoInCaption)
			{
				layoutControlItem.Image = Resources.info;
				layoutControlItem.ImageAlignment = ContentAlignment.MiddleRight;

				layoutControlItem.OptionsToolTip.ToolTip = propDesc.DescriptionTextForIconInfo;
			}

			// Editors that declare a caption alignment have it applied to their layout item
			// caption.
			if (control is ILayoutIntegratedControl integratedLayoutControl)
			{
				layoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = integratedLayoutControl.ItemCaptionVertAlignment;
			}
		}

		private Color? GetColor(IPropertyDescriptor propertyDescriptor, object value)
		{
			return model.GetObjectPropertiesDescriptor()?.ColorFormatter?.Format(ViewedObject) ?? propertyDescriptor?.GetColor(value, ViewedObject);
		}

		/// <summary>
		/// Only text-based editors and labels can show the descriptor's image; other controls get
		/// none.
		/// </summary>
		private void SetControlImage(Control control, IPropertyDescriptor propDesc, object value)
		{
			switch (control)
			{
				case BaseEdit baseEdit when (baseEdit.Properties is RepositoryItemTextEdit repositoryItemTextEdit):
					SetRepositoryItemTextEditImage(propDesc.GetImage(value, ViewedObject), propDesc.IsRightIcon, repositoryItemTextEdit);
					return;
				case LabelControl labelControl:
					SetLabelControlImage(propDesc.GetImage(value, ViewedObject), propDesc.IsRightIcon, labelControl);
					return;
			}
		}

		private static void SetRepositoryItemTextEditImage(Image image, bool isRightIcon, RepositoryItemTextEdit repositoryItemTextEdit)
		{
			repositoryItemTextEdit.ContextImage = image;
			repositoryItemTextEdit.ContextImageAlignment = isRightIcon ? ContextImageAlignment.Right : ContextImageAlignment.Left;
		}

		private static void SetLabelControlImage(Image image, bool isRightIcon, LabelControl labelControl)
		{
			labelControl.Appearance.Image = image;
			labelControl.ImageAlignToText = isRightIcon ? ImageAlignToText.RightCenter : ImageAlignToText.LeftCenter;
		}

		/// <summary>
		/// Collects the rules that apply to the property. Editors implementing IValidatedControl
		/// take the list themselves; any other control gets one chained provider rule and is
		/// revalidated on its Validated event.
		/// </summary>
		private void AddControlValidationRules(Control control, DescWrapper propDesc, ValidityData validityData)
		{
			var validationRules = new List<ValidationRule>();

			if (propDesc.IsRequired)
			{
				validationRules.Add(new RequiredValidationRule());
			}

			if (propDesc.IsASCII)
			{
				validationRules.Add(new ASCIIValidationRule());
			}

			// Equal minimum and maximum mean an exact length, as 8 and 8; different values, as 0
			// and 20, give a range rule.
			if ((propDesc.MaxInputLength > 0) || (propDesc.MinInputLength > 0))
			{
				if (propDesc.MaxInputLength != propDesc.MinInputLength)
				{
					validationRules.Add(new RequiredLengthRangeValidationRule(propDesc.DisplayName, propDesc.MinInputLength, propDesc.MaxInputLength));
				}
				else
				{
					validationRules.Add(new RequiredLengthValidationRule(propDesc.DisplayName, propDesc.MaxInputLength));
				}
			}

			// The validity data's pattern is used only when the property also has an edit mask
			// other than None.
			if ((validityData != null) && validityData.RegEx)
			{
				if (propDesc.HasEditMask && propDesc.EditMask != EditMaskKeys.None)
				{
					validationRules.Add(new RegExValidationRule(validityData.RegExpMask));
				}
			}

			if (propDesc.IsMinMax)
			{
				var minMaxAttribute = propDesc.MinMax;
				validationRules.Add(new MinMaxValidationRule(minMaxAttribute.Min, minMaxAttribute.Max));
			}

			if (propDesc.IsMin)
			{
				var minAttribute = propDesc.Min;
				validationRules.Add(new MinValidationRule(minAttribute.Min));
			}

			// Record count fields must lie between 1 and the configured maximum record count.
			if (propDesc.IsRecordCount)
			{
				var max = ClientSettingsConfig.Instance.MaxRecordCount;
				validationRules.Add(new MinMaxValidationRule(1, max));
			}

			if (!String.IsNullOrEmpty(propDesc.RegEx))
			{
				validationRules.Add(new RegExValidationRule(propDesc.RegEx){ErrorText = propDesc.ErrorText});
			}

			var validatedControl = control as IValidatedControl;
			if (validatedControl != null)
			{
				validatedControl.SetValidationRules(dxValidationProvider, validationRules);
			}
			else
			{
				dxValidationProvider.SetValidationRule(control, new ChainValidationRule(validationRules));
				control.Validated += Control_Validated;
			}
		}

		/// <summary>
		/// Acts only for a left click in context-help mode: a group's caption image opens the
		/// model's help, and an item's caption image opens the help page of a value that provides
		/// context help.
		/// </summary>
		private void layoutControl_MouseDown(object sender, MouseEventArgs e)
		{
			if (model == null || !model.IsContextHelp())
			{
				return;
			}

			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			var layoutItem = layoutControl.CalcHitInfo(e.Location).Item;

			if (layoutItem is LayoutControlGroup layoutGroup)
			{
				if (!layoutGroup.ViewInfo.BorderInfo.CaptionImageBounds.Contains(e.Location))
				{
					return;
				}

				model.OpenHelp();
			}
			else if (layoutItem is LayoutControlItem layoutControlItem)
			{
				if (!layoutControlItem.ViewInfo.LabelInfo.ImageBounds.Contains(e.Location))
				{
					return;
				}

				// Layout item tags hold the property name set in AddControl.
				var propertyName = (string)layoutControlItem.Tag;
				if (!controlsDictionary.ContainsKey(propertyName))
				{
					return;
				}

				if (controlsDictionary[propertyName].Value is IContextHelp contextHelp)
				{
					contextHelp.WebDocPage.Open(new WebDocPageUrl(Server.Url));
				}
			}
		}

		/// <summary>
		/// Shows a hand cursor over a group caption image or over the caption image of an item
		/// whose value provides context help, and the control's own cursor elsewhere.
		/// </summary>
		private void layoutControl_MouseMove(object sender, MouseEventArgs e)
		{
			var mousePosition = e.Location;

			var layoutItem = layoutControl.CalcHitInfo(mousePosition).Item;
			var cursor = Cursor;
			if (layoutItem is LayoutControlItem layoutControlItem)
			{
				if (layoutControlItem.ViewInfo.LabelInfo.ImageBounds.Contains(mousePosition))
				{
					var propertyName = (string)layoutControlItem.Tag;
					if (controlsDictionary[propertyName].Value is IContextHelp)
					{
						cursor = Cursors.Hand;
					}
				}
			}
			else if (layoutItem is LayoutControlGroup layoutGroup)
			{
				if (layoutGroup.ViewInfo.BorderInfo.CaptionImageBounds.Contains(mousePosition))
				{
					cursor = Cursors.Hand;
				}
			}

			layoutControl.Cursor = cursor;
		}

		/// <summary>
		/// An exception from a subscriber is reported through MessageHelper instead of reaching the
		/// editor, and IsChanged is then left unchanged.
		/// </summary>
		private void Control_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				EditorValueChanged?.Invoke(sender, e);

				IsChanged = true;
			}
			catch (Exception exc)
			{
				MessageHelper.ProcessGUIError(exc);
			}
		}

		/// <summary>
		/// Validates just the control that was left, so its error shows at once and not only on
		/// ValidateControls.
		/// </summary>
		private void Control_Validated(object sender, EventArgs e)
		{
			var control = (Control)sender;
			if (dxValidationProvider.GetValidationRule(control) != null)
			{
				dxValidationProvider.Validate(control);
			}
		}

		/// <summary>
		/// Empty hook for subclasses, called on day changes and time zone offset changes.
		/// </summary>
		protected virtual void OnTimeChanged()
		{
		}

		private void OnTimeOffsetChanged(object sender, EventArgs e)
		{
			OnTimeChanged();
		}

		#endregion Private methods

		#region IDisposable members

		/// <summary>
		/// The clock subscriptions made in OnLoad are removed whether or not disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
			}

			TimeZoneManager.Instance.OnTimeOffsetChanged -= OnTimeOffsetChanged;
			SystemClock.Instance.DayChanged -= OnTimeChanged;

			base.Dispose(disposing);
		}

		#endregion IDisposable members

		#region Component Designer generated code

		/// <summary>
		/// Root group has no borders, caption or padding, customization is off, and the mouse
		/// handlers for context help are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			dxValidationProvider = new DXValidationProvider();
			layoutControl = new LayoutControl();
			layoutControlGroup = new LayoutControlGroup();
			defaultToolTipController = new DefaultToolTipController();
			((ISupportInitialize)dxValidationProvider).BeginInit();
			((ISupportInitialize)layoutControl).BeginInit();
			((ISupportInitialize)layoutControlGroup).BeginInit();
			SuspendLayout();
			// 
			// dxValidationProvider
			// 
			dxValidationProvider.ValidateHiddenControls = false;
			// 
			// layoutControl
			// 
			layoutControl.AllowCustomization = false;
			layoutControl.Dock = DockStyle.Fill;
			layoutControl.Location = new Point(0, 0);
			layoutControl.Name = "layoutControl";
			layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(47, 121, 250, 350);
			layoutControl.OptionsFocus.AllowFocusGroups = false;
			layoutControl.Root = layoutControlGroup;
			layoutControl.Size = new Size(150, 150);
			layoutControl.TabIndex = 0;
			layoutControl.Text = "layoutControl1";
			layoutControl.MouseDown += layoutControl_MouseDown;
			layoutControl.MouseMove += layoutControl_MouseMove;
			// 
			// layoutControlGroup
			// 
			layoutControlGroup.CustomizationFormText = "layoutControlGroup";
			layoutControlGroup.GroupBordersVisible = false;
			layoutControlGroup.Location = new Point(0, 0);
			layoutControlGroup.Name = "layoutControlGroup";
			layoutControlGroup.Padding = new Padding(0, 0, 0, 0);
			layoutControlGroup.Size = new Size(150, 150);
			layoutControlGroup.Text = "layoutControlGroup";
			layoutControlGroup.TextVisible = false;
			// 
			// LayoutEditorsControl
			// 
			defaultToolTipController.SetAllowHtmlText(this, DefaultBoolean.Default);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(layoutControl);
			Name = "LayoutEditorsControl";
			((ISupportInitialize)dxValidationProvider).EndInit();
			((ISupportInitialize)layoutControl).EndInit();
			((ISupportInitialize)layoutControlGroup).EndInit();
			ResumeLayout(false);
		}

		#endregion Component Designer generated code
	}
}
