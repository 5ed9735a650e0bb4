// Stand-in for the DevExpress WinForms suite (not served by any registry): the shared base types.
// Written from the project's callers; only the members the project uses exist.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }

	/// <summary>Appearance settings: stored only.</summary>
	public class AppearanceObject
	{
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}

	public class SerializableAppearanceObject : AppearanceObject { }

	public class AppearanceOptions
	{
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum WordWrap { Default, NoWrap, Wrap }

	public class TextOptions
	{
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public WordWrap WordWrap { get; set; }
	}
}

namespace DevExpress.Utils.Svg
{
	/// <summary>A vector image; the stand-in keeps its bytes and renders a blank bitmap.</summary>
	public class SvgImage
	{
		public byte[] Data { get; }

		public SvgImage() { Data = new byte[0]; }

		public SvgImage(Stream aStream)
		{
			using (var lCopy = new MemoryStream())
			{
				aStream.CopyTo(lCopy);
				Data = lCopy.ToArray();
			}
		}

		public Image Render(Size aSize) => new Bitmap(Math.Max(1, aSize.Width), Math.Max(1, aSize.Height));
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Editor settings shared by a standalone editor and an editor cell of a grid or ribbon.
	/// A standalone editor owns its item and follows its changes. <see cref="CreateEditor"/> makes an editor
	/// over this item (a grid's in-place editor): the item's events then fire with that editor as sender.</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		private bool _readOnly;

		public string Name { get; set; }
		public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnChanged(); } }
		public bool AutoHeight { get; set; } = true;
		public string NullText { get; set; }
		public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

		public event EventHandler Click;

		/// <summary>The standalone editor that owns this item, told of every change.</summary>
		internal DevExpress.XtraEditors.BaseEdit OwnerEdit { get; set; }

		/// <summary>An editor over this item; null for items without an editor of their own.</summary>
		public virtual DevExpress.XtraEditors.BaseEdit CreateEditor() => null;

		internal void RaiseClick(object aSender) => Click?.Invoke(aSender, EventArgs.Empty);

		protected void OnChanged() => OwnerEdit?.ApplyProperties();

		public virtual void BeginInit() { }
		public virtual void EndInit() => OnChanged();
	}

	public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
	{
		public void AddRange(RepositoryItem[] aItems)
		{
			foreach (var lItem in aItems)
				Add(lItem);
		}
	}
}

namespace DevExpress.XtraEditors
{
	public class XtraUserControl : UserControl { }

	public class FormIconOptions
	{
		private readonly Form _form;
		internal FormIconOptions(Form aForm) { _form = aForm; }
		public Icon Icon { get => _form.Icon; set => _form.Icon = value; }
		public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
	}

	public class XtraForm : Form
	{
		public XtraForm() { IconOptions = new FormIconOptions(this); }
		public FormIconOptions IconOptions { get; }
	}
}
