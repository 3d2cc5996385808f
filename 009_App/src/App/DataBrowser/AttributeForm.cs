/*
 * Builds a window for viewing and editing the non-public instance fields of one object, or of
 * several objects at once, through reflection. The constructor first has GenerujFormularz choose
 * the fields and map each object to them in typesToFields. It then creates the fixed controls, and
 * WypelnijFormularz lays out one labeled row per supported field. Each edit goes through Zapisz,
 * which writes the value to every object, keeps the first original value for anuluj and links
 * references. OK (zamknij) keeps the edits and hands any accepted geometry to the owner window,
 * while anuluj puts the old values back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using System.Reflection;
using System.Windows.Forms;

using App.Resources;
using ExControls;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Valid;
using uwt.lng;

namespace App.DataBrowser
{
	using Point = System.Drawing.Point;
	public partial class AttributeForm : Form
	{
		/// <summary>
		/// The object being edited, or an IEnumerable of objects edited together; being enumerable
		/// switches every row to the multi-object placeholder Strings.jw.
		/// </summary>
		object domObject = null;
		private const string bezZmian = "<Bez zmian>";
		/// <summary>
		/// The parent form's combo box whose button opened this form, or null for a form opened
		/// directly.
		/// </summary>
		readonly ComboBox btnCancel;

		/// <summary>
		/// Each edited object mapped to its shown fields; elements of different types need their
		/// own FieldInfo lists even for fields of the same name.
		/// </summary>
		Dictionary<object, List<FieldInfo>> typesToFields = new Dictionary<object, List<FieldInfo>>();

		/// <summary>
		/// Row layout in pixels: labels fill the first 140 pixels of a row, the input starts after
		/// them, and rows are 25 pixels apart.
		/// </summary>
		const int labelWidth = 140, rowHeight = 25, textBoxWidth = 220;
		/// <summary>
		/// Field names touched by the user, taken from the control name before any '|' or ':'.
		/// </summary>
		HashSet<string> editedFields = new HashSet<string>();
		Dictionary<string, object> comboBoxFields = new Dictionary<string, object>();
		/// <summary>
		/// Field names whose value, for a single object, is put in front of the window title.
		/// </summary>
		readonly HashSet<string> titleFields = new HashSet<string>() { RR.lng.c3, RR.lng.c2, RR.lng.c4, StringTable.StringAt1133()};
		/// <summary>
		/// Full value list per item type name, stored when the first combo box for that type is
		/// built and reloaded into every box of that type on drop-down.
		/// </summary>
		Dictionary<string, object[]> comboboxStandardItems = new Dictionary<string, object[]>();
		bool hasChanges = false;
		/// <summary>
		/// Geometry accepted by toogleEditTool and handed to the owner by zamknij; null while the
		/// geometry is unedited.
		/// </summary>
		NetTopologySuite.Geometries.Geometry fGeometry = null;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancellAll;
		private System.Windows.Forms.ToolTip wartoscToolTip;
		private Panel formPanel;
		private CheckBox validateCheckBox;
		private CheckBox notValidateCheckBox;
		ExToolStrip toolStrip;
		ToolStripButton editGeometryBtn;

		public AttributeForm(RenderOptions owner, object dom, ComboBox comboBox = null)
		{
			domObject = dom;
			btnCancel = comboBox;
			collection = owner.Manager.FeatureCollection;
			_ownerForm = owner;
			GenerujFormularz();
			// InitializeComponents must run before WypelnijFormularz, which adds rows to formPanel
			// and tips to wartoscToolTip; GenerujFormularz needs neither.
			this.InitializeComponents();
			WypelnijFormularz();
		}

		private void GenerujFormularz()
		{
			typesToFields.Clear();
			var asEnumerable = domObject as IEnumerable;
			if (asEnumerable == null)
			{
				// A single object shows every non-public instance field of its own type.
				typesToFields.Add(domObject, domObject.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).ToList());
			}
			else
			{
				// Distinct element types; only the first one decides which field names can appear.
				HashSet<Type> types = new HashSet<Type>();
				foreach (var element in asEnumerable)
				{
					if (!types.Contains(element.GetType()))
						types.Add(element.GetType());
				}

				//fields of base type
				List<FieldInfo> baseFields = types.First().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).ToList();
				// Every field of the first type starts marked for removal, and with a single type
				// nothing is removed; an empty collection makes First throw.
				List<FieldInfo> fieldsToDelete = baseFields.ToList();
				if (types.Count == 1)
					fieldsToDelete.Clear();

				foreach (var type in types.Skip(1))
				{
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
					{
						// A field of the first type is unmarked when any other type has a field of
						// that name: with {a,b,c}, {a,b} and {a}, only c is removed, so b stays
						// even though the third type lacks it.
						int index = baseFields.FindIndex(x => x.Name == field.Name);
						if (index != -1)
							fieldsToDelete.Remove(baseFields[index]);
					}
				}

				fieldsToDelete.ForEach(x => baseFields.Remove(x));

				foreach (var element in asEnumerable)
				{
					// Each element gets its own type's fields whose names survived.
					var fields = element.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).ToList()
						.Where(x => baseFields.Any(y => y.Name == x.Name)).ToList();
					// An element equal to one already added makes Dictionary.Add throw.
					typesToFields.Add(element, fields);
				}
			}
		}
		private Label DodajEtykieteDoPola(Point pozycja, string nazwa)
		{
			// Fixed width with right alignment makes every label end at the input column; the
			// 2-pixel drop lines its text up with the input's text.
			Label label = new Label
			{
				Text = nazwa,
				AutoSize = false,
				TextAlign = ContentAlignment.MiddleRight,
				Width = labelWidth,
				Height = 13,
				Location = new Point(pozycja.X, pozycja.Y + 2)

			};
			// The tooltip shows the full name when it is cut off at 140 pixels.
			wartoscToolTip.SetToolTip(label, nazwa);

			formPanel.Controls.Add(label);
			return label;
		}
		private TextBox DodajPoleZWartoscia(Point pozycja, string name, string value)
		{
			// With several objects the box shows the placeholder rather than the first object's
			// value; Zapisz ignores that text, so validating an untouched box writes nothing.
			value = (domObject is IEnumerable) ? Strings.jw : value;

			TextBox textBox = new TextBox
			{
				Name = name,
				Width = textBoxWidth,
				Text = value,
				Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
				Location = new Point(pozycja.X + labelWidth, pozycja.Y)
			};
			textBox.Validated += edited;

			wartoscToolTip.SetToolTip(textBox, value);
			formPanel.Controls.Add(textBox);
			return textBox;
		}

		private ComboBox DodajComboBoxZWyborem(Point pozycja, string name, object value, object[] values)
		{
			value = (domObject is IEnumerable) ? Strings.jw : value;
			ComboBox comboBox = new ComboBox
			{
				Name = name,
				Width = textBoxWidth,
				Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
				DropDownStyle = ComboBoxStyle.DropDownList,
				AutoCompleteSource = AutoCompleteSource.ListItems,
				AutoCompleteMode = AutoCompleteMode.SuggestAppend,
				Location = new Point(pozycja.X + labelWidth, pozycja.Y),
				Sorted = false,
				FormattingEnabled = false
			};
			comboBox.SelectionChangeCommitted += edited;
			// Only a few items are loaded here; the full list is put in each time the list drops
			// down.
			comboBox.DropDown += genujNowyComboBox;

			//Dodajemy rodzaj obiektu w celu odtworzenia elementów w każdym nowym comboBoxe
			if (values.Count() > 0)
			{
				// Keyed by the full name of the first value's type, so boxes whose values share a
				// type share one list; the first list stored for a key is kept.
				var key = values[0]?.GetType().FullName;
				if (!comboboxStandardItems.ContainsKey(key))
				{
					List<object> arrayList = values.ToList();
					bool hasMixedTypes = values.Any(x => x.GetType() != values[0].GetType());
					// Sorting needs items that compare with each other, so it runs only when every
					// value has the first value's type.
					if (!hasMixedTypes)
						arrayList.Sort();
					comboboxStandardItems.Add(key, arrayList.ToArray());
				}
			}

			// Initial items are the clearing entry, the first value and the current value;
			// genujNowyComboBox reads the type of the item at index 1 to find the list, so this
			// order matters.
			comboBox.Items.Add(StringTable.CachedString2());
			if (values.Count() > 0)
				comboBox.Items.Add(values[0]);
			if (value != null)
			{
				comboBox.Items.Add(value);
				comboBox.SelectedItem = value;
			}


			wartoscToolTip.SetToolTip(comboBox, value != null ? value.ToString() : null);
			formPanel.Controls.Add(comboBox);

			return comboBox;
		}

		private void genujNowyComboBox(object sender, EventArgs e)
		{
			ComboBox ownerBox = sender as ComboBox;

			string namePreffix = ownerBox.Name.Split(new char[] { '|', ':' })[0];
			string key = StringTable.CachedString2();
			if (ownerBox.Items.Count > 1)
				key = ownerBox.Items[0]?.ToString() == Strings.jw ? (ownerBox.Items.Count > 2 ? ownerBox.Items[2].GetType().FullName : key) : ownerBox.Items[1].GetType().FullName;
			// The selection is remembered before clearing so it can be found again by its text
			// among the new items.
			var selected = ownerBox.SelectedItem;

			// Rebuilt from scratch on every drop-down: placeholder first for a collection, then
			// the clearing entry, then the stored list.
			ownerBox.Items.Clear();
			if (domObject is IEnumerable)
				ownerBox.Items.Add(Strings.jw);
			ownerBox.Items.Add(StringTable.CachedString2());
			if (comboboxStandardItems.ContainsKey(key))
			{
				// BeginUpdate and EndUpdate stop the box from redrawing for each added item.
				ownerBox.BeginUpdate();
				foreach (var dodajPole in comboboxStandardItems[key])
				{
					// An item that Items.Add refuses, such as null, is skipped.
					try
					{
						ownerBox.Items.Add(dodajPole);
					}
					catch
					{

					}
				}

				ownerBox.EndUpdate();
			}

			// The placeholder stays selected; otherwise the stored item whose text equals the old
			// selection is chosen, or none when nothing matches.
			if (selected?.ToString() == Strings.jw) {
				ownerBox.SelectedItem = selected; }
			else if (comboboxStandardItems.ContainsKey(key))
				ownerBox.SelectedItem = comboboxStandardItems[key].FirstOrDefault(x => x.ToString() == selected?.ToString());
		}

		private ComboBox DodajComboBoxZWyborem(Point pozycja, string name, object value, Type enumType)
		{
			// Enum values sort by their underlying numbers; the overload then gets a single-type
			// list and sorts it again the same way.
			var enumValues = enumType.GetEnumValues().Cast<object>().ToList<object>();
			enumValues.Sort();
			return DodajComboBoxZWyborem(pozycja, name, value, enumValues.Cast<object>().ToList<object>().ToArray());

		}

		private Button DodajGuzik(Point pozycja, string name)
		{
			// The caller passes X = 5 + 220 + 2, so with labelWidth added the button sits at 367,
			// just right of the box ending at 145 + 220 = 365; Y - 2 centers the 24-pixel button
			// on the row.
			Button guzik = new Button
			{
				Name = name,
				Width = 24,
				Height = 24,
				BackColor = System.Drawing.Color.White,
				FlatStyle = FlatStyle.Flat,
				BackgroundImage = ImageResources.attributesedit,
				BackgroundImageLayout = ImageLayout.Center,
				UseVisualStyleBackColor = false,
				Margin = new Padding(0),
				Anchor = AnchorStyles.Top | AnchorStyles.Right,
				Location = new Point(pozycja.X + labelWidth, pozycja.Y - 2)
			};
			guzik.FlatAppearance.BorderSize = 0;
			guzik.Click += dodajPodformularz;

			wartoscToolTip.SetToolTip(guzik, Strings.odszukajIUzupelnijInneWlasciwosci);
			formPanel.Controls.Add(guzik);
			return guzik;
		}

		private void dodajPodformularz(string name)
		{
			// The combo box carries the field's name; its selected item is the feature to open.
			ComboBox comboBox = formPanel.Controls.OfType<ComboBox>().FirstOrDefault(x => x.Name == name);

			var val = comboBox.SelectedItem;
			// A ToRow wrapper is unwrapped to its feature so the nested form edits the feature's
			// own fields.
			if (val is DeterminationBase)
			{
				val = (val as DeterminationBase).FeatureMember;
			}
			// The nested form keeps its own list of original values and is shown without blocking
			// this one.
			AttributeForm okno = new AttributeForm(_ownerForm, val, comboBox);
			okno.Text = Strings.edycjaW + name + Strings.afterEdit + okno.Text;
			okno.Show();
		}

		private void dodajPodformularz(object sender, EventArgs e)
		{

			// WypelnijFormularz names each button as the field name followed by Strings.guzik.
			dodajPodformularz((sender as Control).Name.Replace(Strings.guzik, StringTable.CachedString2()));

		}

		private void zamknij(object sender, EventArgs e)
		{
			// An accepted geometry is handed over while the map's Info tool is active, then the
			// map returns to panning.
			if (fGeometry != null)
			{
				_ownerForm.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Info;
				_ownerForm.dodajGeom(fGeometry);
				_ownerForm.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
			}

			// AttributeForm_FormClosing always cancels closing, so it is detached first; otherwise
			// Close would ask again and stay open.
			this.FormClosing -= AttributeForm_FormClosing;
			this.Close();
		}

		private void edited(object sender, EventArgs e)
		{

			var comp = sender as Control;
			// Control names are field names; anything after '|' or ':' is dropped.
			string name = comp.Name.Split(new char[] { '|', ':' })[0];

			if (!editedFields.Contains(name))
				editedFields.Add(name);

			ComboBox box = comp as ComboBox;
			if (box != null)
			{
				// The string indexer finds the reference button by name and gives null for rows
				// without one; the button shows only while a non-empty item is selected.
				var button = this.formPanel.Controls[box.Name + Strings.guzik] as Button;
				if (button != null)
					button.Visible = !String.IsNullOrEmpty(box.SelectedItem?.ToString());
			}
		}

		private void AttributeForm_FormClosing(object sender, FormClosingEventArgs e)
		{

			// Yes runs anuluj and No runs zamknij, both of which detach this handler and close;
			// Cancel leaves the form open.
			var rezult = MessageBox.Show(RR.lng.c5, RR.lng.c8, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (rezult == DialogResult.Yes)
			{
				this.anuluj(sender, e);
			}
			else if (rezult == DialogResult.No)
			{
				this.zamknij(sender, e);
			}

			// The close that raised this event is always cancelled; a close that was chosen has
			// already been started by anuluj or zamknij.
			e.Cancel = true;

		}

		/// <summary>
		/// The features of the loaded file; a reference field offers those of its target class.
		/// </summary>
		GMLLib2.GML.FeatureCollection collection;
		/// <summary>
		/// The window the form was opened from; an edited geometry is handed back to it.
		/// </summary>
		RenderOptions _ownerForm;
		/// <summary>
		/// The value each edited field of each object had before its first edit, for anuluj.
		/// </summary>
		readonly Dictionary<Tuple<object, FieldInfo>, object> originalValues = new Dictionary<Tuple<object, FieldInfo>, object>();
		/// <summary>
		/// Set by anuluj: a box validated after that (Mono validates on closing) writes nothing.
		/// </summary>
		bool anulowano;

		/// <summary>
		/// One row per field kept by GenerujFormularz, in field order: a text box for a text,
		/// number or date, a list of values for an enumeration, and for a reference a list of the
		/// file's features of the target class with a button that opens the chosen one. Fields of
		/// other kinds (lists, geometry, measures) get no row. An edited value is written to the
		/// field of every object at once; a title field's value heads the form's title.
		/// </summary>
		private void WypelnijFormularz()
		{
			// The first object supplies the field list and values; with several objects the values
			// are replaced by the placeholder anyway.
			var first = typesToFields.First();
			int y = 5;
			foreach (FieldInfo field in first.Value)
			{
				Point position = new Point(5, y);
				object value = field.GetValue(first.Key);
				// int? and int get the same kind of row.
				Type type = Nullable.GetUnderlyingType(field.FieldType) ?? field.FieldType;
				Control control;
				// IsPrimitive covers bool, char and every built-in numeric type except decimal, so
				// all of these edit as text.
				if (type == typeof(string) || type.IsPrimitive || type == typeof(decimal) || type == typeof(DateTime))
				{
					// Dates show in the sortable "s" pattern, yyyy-MM-ddTHH:mm:ss, which
					// DateTime.Parse in Zapisz reads back.
					control = DodajPoleZWartoscia(position, field.Name, value is DateTime date ? date.ToString("s") : value?.ToString());
					// The foreach variable is fresh in each iteration, so each handler writes its
					// own field.
					control.Validated += (sender, e) => Zapisz(field.Name, ((TextBox)sender).Text);
				}
				else if (type.IsEnum)
				{
					control = DodajComboBoxZWyborem(position, field.Name, value, type);
					((ComboBox)control).SelectionChangeCommitted += (sender, e) => Zapisz(field.Name, ((ComboBox)sender).SelectedItem);
				}
				else if (typeof(GMLLib2.GML.IReference).IsAssignableFrom(type))
				{
					// The reference type's second generic argument is the class of feature it can
					// point to.
					Type targetType = type.GetGenericArguments()[1];
					// The current target is wrapped the same way as the list items, so its text
					// matches an item in the stored list.
					object target = DeterminationBase.ToRow((value as GMLLib2.GML.IReference)?.Target) ?? (object)(value as GMLLib2.GML.IReference)?.Target;
					object[] targets = collection.Values.Where(targetType.IsInstanceOfType).Select(f => DeterminationBase.ToRow(f) ?? (object)f).ToArray();
					ComboBox comboBox = DodajComboBoxZWyborem(position, field.Name, target, targets);
					comboBox.SelectionChangeCommitted += (sender, e) => Zapisz(field.Name, ((ComboBox)sender).SelectedItem);
					// The open button is hidden while the reference is empty; edited shows it once
					// a target is picked.
					DodajGuzik(new Point(position.X + textBoxWidth + 2, position.Y), field.Name + Strings.guzik).Visible = target != null;
					control = comboBox;
				}
				else
					continue;
				// Skipped fields leave no gap, so rows sit at y = 5, 30, 55 and so on.
				DodajEtykieteDoPola(position, field.Name);
				// With two title fields the later one ends up first in the title.
				if (titleFields.Contains(field.Name) && !(domObject is IEnumerable))
					Text = value + Strings.afterEdit + Text;
				y += rowHeight;
			}
		}

		/// <summary>
		/// Writes an edited value to the named field of every edited object. The multi-object
		/// placeholder writes nothing; an empty entry clears the field; a text that does not read
		/// as the field's type leaves the field as it was.
		/// </summary>
		private void Zapisz(string name, object value)
		{
			// After anuluj, and for the untouched multi-object placeholder, nothing is written.
			if (anulowano || value?.ToString() == Strings.jw)
				return;
			foreach (var pair in typesToFields)
			{
				// Looked up by name because each type has its own FieldInfo; objects without the
				// field are skipped.
				FieldInfo field = pair.Value.FirstOrDefault(f => f.Name == name);
				if (field == null)
					continue;
				Type type = Nullable.GetUnderlyingType(field.FieldType) ?? field.FieldType;
				object newValue;
				// The chosen feature for a reference, unwrapped from a ToRow wrapper when needed.
				GMLLib2.GML.FeatureMember target = (value as DeterminationBase)?.FeatureMember ?? value as GMLLib2.GML.FeatureMember;
				try
				{
					// For null or the clearing entry, a string field receives the entry's text
					// (null for null) and any other field receives null.
					if (value == null || value.ToString() == StringTable.CachedString2())
						newValue = type == typeof(string) ? value?.ToString() : null;
					else if (typeof(GMLLib2.GML.IReference).IsAssignableFrom(type))
						newValue = Activator.CreateInstance(field.FieldType, new GMLLib2.GML.XLink(target.IdBezWersji), null);
					else if (type.IsEnum || type == typeof(string))
						newValue = value;
					else if (type == typeof(DateTime))
						newValue = DateTime.Parse(value.ToString());
					else
						newValue = Convert.ChangeType(value, type);
				}
				catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is TargetInvocationException)
				{
					// Conversion uses the current culture: "300" into a byte throws
					// OverflowException and "abc" into an int throws FormatException; either way
					// this object keeps its value and the loop goes on.
					continue;
				}
				// Only the value before the first edit is kept, so anuluj restores the state the
				// form opened with, however often a field changed.
				var key = Tuple.Create(pair.Key, field);
				if (!originalValues.ContainsKey(key))
					originalValues[key] = field.GetValue(pair.Key);
				UstawPole(pair.Key, field, newValue);
				// The new reference is linked here with its owner object and the chosen feature.
				if (newValue is GMLLib2.GML.IReference reference)
					reference.Resolve((App.Geometry.IGmlReferenceable)pair.Key, (App.Geometry.IGmlReferenceable)target);
				hasChanges = true;
			}
		}

		/// <summary>
		/// Sets a field; a reference being replaced is unlinked from its target and a reference
		/// put back is linked again.
		/// </summary>
		private static void UstawPole(object obj, FieldInfo field, object value)
		{
			(field.GetValue(obj) as GMLLib2.GML.IReference)?.Detach();
			// The old reference is detached before it is overwritten, while the field still holds
			// it.
			field.SetValue(obj, value);
			// A reference that already has a target, such as an original put back by anuluj, is
			// linked to that target again.
			if (value is GMLLib2.GML.IReference reference && reference.Target != null)
				reference.Resolve((App.Geometry.IGmlReferenceable)obj, reference.Target);
		}

		/// <summary>
		/// Puts back every value edited in this form and closes it without asking.
		/// </summary>
		private void anuluj(object sender, EventArgs e)
		{
			// Map editing is switched off if it is on.
			if (editGeometryBtn.Checked)
				_ownerForm.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
			// Closing validates the boxes, which would write them again; from here on nothing is
			// written, and what was written before is put back.
			anulowano = true;
			this.FormClosing -= AttributeForm_FormClosing;
			this.Close();
			// Restoring through UstawPole detaches the references Zapisz created and links the
			// originals again.
			foreach (var original in originalValues)
				UstawPole(original.Key.Item1, original.Key.Item2, original.Value);
			originalValues.Clear();
			hasChanges = false;
		}

		/// <summary>
		/// Switched on, the map edits the object's geometry; switched off, the edited geometry is
		/// kept for OK, after a validity check when it is asked for. An invalid geometry is
		/// reported and stays in editing.
		/// </summary>
		private void toogleEditTool(object sender, EventArgs e)
		{
			// CheckOnClick has already flipped Checked when Click arrives, so Checked is the new
			// state.
			if (editGeometryBtn.Checked)
			{
				// A geometry accepted earlier is edited further; otherwise the object's geometry
				// is read through WKT, and a failed read leaves null.
				NetTopologySuite.Geometries.Geometry geometry = fGeometry;
				if (geometry == null)
					try { geometry = SharpMap.Converters.WellKnownText.GeometryFromWKT.Parse((domObject as App.Geometry.IMapFeature)?.Geometry?.ToWkt()); }
					catch { }
				_ownerForm.MapBox.editGeometry = geometry;
				_ownerForm.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.EditGeometry;
				return;
			}
			NetTopologySuite.Geometries.Geometry edited = _ownerForm.MapBox.editGeometry;
			_ownerForm.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.Pan;
			// Checked only when validation is on and the accept-all box is off; with no geometry
			// there is nothing to check.
			if (edited != null && validateCheckBox.Checked && !notValidateCheckBox.Checked)
			{
				// IsValidOp gives null for a valid geometry and the first problem otherwise.
				TopologyValidationError error = new IsValidOp(edited).ValidationError;
				if (error != null)
				{
					MessageBox.Show(error.Message, editGeometryBtn.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The button is checked again so the next click tries to leave editing once
					// more.
					editGeometryBtn.Checked = true;
					_ownerForm.MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.EditGeometry;
					return;
				}
			}
			// Kept for zamknij; leaving editing with no geometry stores null, so OK then hands
			// nothing to the owner.
			fGeometry = edited;
		}

		protected override void Dispose(bool disposing)
		{
			// Frees the container and the tooltip it owns.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponents()
		{
			// The container owns the tooltip, so Dispose frees it with the form.
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttributeForm));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancellAll = new System.Windows.Forms.Button();
			this.wartoscToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.validateCheckBox = new System.Windows.Forms.CheckBox();
			this.notValidateCheckBox = new System.Windows.Forms.CheckBox();
			this.formPanel = new System.Windows.Forms.Panel();
			this.toolStrip = new ExControls.ExToolStrip();
			this.editGeometryBtn = new System.Windows.Forms.ToolStripButton();
			// Layout stays suspended while properties are set and resumes at the end.
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(339, 495);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// OK keeps the edits.
			this.btnOk.Click += new System.EventHandler(this.zamknij);
			// 
			// btnCancellAll
			// 
			this.btnCancellAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancellAll.Location = new System.Drawing.Point(339, 524);
			this.btnCancellAll.Name = "btnCancellAll";
			this.btnCancellAll.Size = new System.Drawing.Size(75, 23);
			this.btnCancellAll.TabIndex = 6;
			this.btnCancellAll.Text = StringTable.CachedString182();
			this.btnCancellAll.UseVisualStyleBackColor = true;
			// This button puts every edit back.
			this.btnCancellAll.Click += new System.EventHandler(this.anuluj);
			// 
			// validate
			// 
			this.validateCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.validateCheckBox.AutoSize = true;
			this.validateCheckBox.Location = new System.Drawing.Point(12, 501);
			this.validateCheckBox.Name = "validate";
			this.validateCheckBox.Size = new System.Drawing.Size(159, 17);
			this.validateCheckBox.TabIndex = 3;
			this.validateCheckBox.Text = "Walidacja tworzenia geometrii";
			this.wartoscToolTip.SetToolTip(this.validateCheckBox, "Włącz lub wyłącz walidację geometrii obiektowych");
			this.validateCheckBox.UseVisualStyleBackColor = true;
			// 
			// notValidateCheckBox
			// 
			this.notValidateCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.notValidateCheckBox.AutoSize = true;
			this.notValidateCheckBox.Location = new System.Drawing.Point(12, 526);
			this.notValidateCheckBox.Name = "notValidate";
			this.notValidateCheckBox.Size = new System.Drawing.Size(221, 17);
			this.notValidateCheckBox.TabIndex = 4;
			this.notValidateCheckBox.Text = "Rozważ wszystkie błędy geometria jako OK";
			this.wartoscToolTip.SetToolTip(this.notValidateCheckBox, "Pomiń walidację definicji geometrii obiektowych i zatwiardź wszystkie zmiany");
			this.notValidateCheckBox.UseVisualStyleBackColor = true;
			// 
			// formPanel
			// 
			this.formPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.formPanel.AutoScroll = true;
			this.formPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.formPanel.Location = new System.Drawing.Point(12, 28);
			this.formPanel.Name = "panel";
			this.formPanel.Size = new System.Drawing.Size(402, 457);
			this.formPanel.TabIndex = 2;
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editGeometryBtn});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = StringTable.CachedString97();
			this.toolStrip.Size = new System.Drawing.Size(426, 25);
			this.toolStrip.TabIndex = 14;
			this.toolStrip.Text = StringTable.CachedString97();
			// 
			// editGeometryBtn
			// 
			this.editGeometryBtn.CheckOnClick = true;
			this.editGeometryBtn.Image = ImageResources.editgeometry;
			this.editGeometryBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.editGeometryBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.editGeometryBtn.Margin = new System.Windows.Forms.Padding(4, 1, 0, 2);
			this.editGeometryBtn.Name = "editGeometryBtn";
			this.editGeometryBtn.Size = new System.Drawing.Size(82, 22);
			this.editGeometryBtn.Text = "Geometria";
			this.editGeometryBtn.ToolTipText = "Przełącza okno edycji atrybutów na geometrię danej klasy obiektowej";
			this.editGeometryBtn.Click += new System.EventHandler(this.toogleEditTool);
			// 
			// AttributeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(426, 557);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.validateCheckBox);
			this.Controls.Add(this.notValidateCheckBox);
			this.Controls.Add(this.formPanel);
			this.Controls.Add(this.btnCancellAll);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(350, 200);
			this.Name = "AttributeForm";
			this.Text = "Okno wejściowe atrybutów";
			// TopMost keeps the form above the map while geometry is edited there.
			this.TopMost = true;
			// zamknij and anuluj detach this handler before they call Close.
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AttributeForm_FormClosing);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
