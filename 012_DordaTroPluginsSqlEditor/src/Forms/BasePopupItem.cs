/*
 * Holds the data for one entry of the editor's popup list: the caption, image index and
 * description. FullName returns the caption, and ToString returns it as well. Items sort by
 * caption with case ignored. The nested flags enum names the kinds of entry as bits that can be
 * combined.
 */
using System;

namespace DordaTro.Plugins.SqlEditor.Forms
{
	public class BasePopupItem : IComparable<BasePopupItem>
	{

		#region Properties


		string m_Caption = null;

		public virtual string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; }
		}


		int m_ImageIndex = 0;
		public virtual int ImageIndex
		{
			get { return m_ImageIndex; }
			set { m_ImageIndex = value; }
		}


		string m_Description = null;
		
		public virtual string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// The name that choosing the item puts into the script.
		/// </summary>
		public virtual string FullName
		{
			get { return Caption; }
		}

		#endregion Properties


		#region IComparable<BasePopupItem> Members

		/// <summary>
		/// A null other returns 1, so null sorts before this item. Otherwise captions are compared
		/// with case ignored, so "select" and "SELECT" give 0. A null caption sorts before any
		/// text.
		/// </summary>
		public virtual int CompareTo(BasePopupItem other)
		{
			if (this == null)
			if (object.ReferenceEquals(this, other))
				return 0;
			else
				return -1;
			else if (other == null)
				return 1;
			return String.Compare(this.Caption, other.Caption, true);
		}

		#endregion IComparable<BasePopupItem> Members


		public override string ToString()
		{
			return this.Caption;
		}


		/// <summary>
		/// Popup item kind flags.
		/// </summary>
		[Flags]
		public enum PopupItemKind
		{
			Databases = 1,
			Users = 2,
			Tables = 4,
			Views = 8,
			Procedures = 16,
			Functions = 32,
			Columns = 64,
			Keywords = 128,
			Defines = 256
		} // enum PopupItemKind
	}
}
