/*
 * Holds the options for a card layout view, one public property per option, each marked
 * XmlStorageProperty and given a category, label, description and sometimes a default for display
 * in a property grid. The constructor runs Clear, so every new instance starts with the values
 * Clear sets, and the stored values can then replace them. Name and DisplayName both report
 * "Cards".
 */
using System.Drawing;
using System.Xml.Serialization;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;

namespace DordaTro.Plugins.Cards
{
    public class CardsParametersObject: ParametersObject
    {
        /// <summary>
        /// Without this call the strings would start as null and the caption flag as false rather
        /// than the values Clear sets.
        /// </summary>
        public CardsParametersObject()
        {
            Clear();
        }

        /// <summary>
        /// Load() calls this before it reads the stored values, so a new or unsaved option set
        /// holds the values the designer gives the view.
        /// </summary>
        public override void Clear()
        {
            // These values repeat the DefaultValue attributes below, which a property grid uses to
            // reset an option and to tell changed values apart, so changing a default means
            // changing both places.
            CardCaptionFormat = "Card N {0} of {1}";
            CardHorzInterval = 2;
            CardVertInterval = 2;
            FieldCaptionFormat = "{0}:";
            // Size.Empty is 0 by 0; CardMinSize has no DefaultValue attribute, so nothing here
            // ties it to a reset value.
            CardMinSize = Size.Empty;
            StretchCardToViewHeight = false;
            StretchCardToViewWidth = false;
            // default() of an enum is the member whose value is 0; CardArrangeRule and
            // CardsAlignment also carry no DefaultValue attribute.
            CardArrangeRule = default(LayoutCardArrangeRule);
            CardsAlignment = default(CardsAlignment);
            ShowCardCaption = true;
        }

        public override string Name
        {
            get { return "Cards"; }
        }

        public override string DisplayName
        {
            get { return "Cards"; }
        }

        /// <summary>
        /// Following the Description, on record 3 of 10 the default pattern reads "Card N 3 of 10",
        /// and "{2}" would be the value of field 0.
        /// </summary>
        [XmlStorageProperty]
        [System.ComponentModel.Category("Options")]
        [System.ComponentModel.DisplayName("Card caption format")]
        [System.ComponentModel.Description("Card caption text patterns.\r\n" + 
            "Use '{0}' for record number, '{1}' - for record count, '{X}' and higher - for value of field X-2.")]
        [System.ComponentModel.DefaultValue("Card N {0} of {1}")]
        public string CardCaptionFormat { get; set; }

        [XmlStorageProperty]
        [System.ComponentModel.Category("Options")]
        [System.ComponentModel.DisplayName("Horizontal interval")]
        [System.ComponentModel.Description("Minimum horizontal interval between adjacent cards.")]
        [System.ComponentModel.DefaultValue(2)]
        public int CardHorzInterval { get; set; }

        /// <summary>
        /// Has the same default of 2 as CardHorzInterval, set in Clear and in DefaultValue.
        /// </summary>
        [XmlStorageProperty]
        [System.ComponentModel.Category("Options")]
        [System.ComponentModel.DisplayName("Vertical interval")]
        [System.ComponentModel.Description("Gets or sets the minimum vertical interval between adjacent cards displayed.")]
        [System.ComponentModel.DefaultValue(2)]
        public int CardVertInterval { get; set; }

        /// <summary>
        /// Has no DisplayName attribute, so a property grid labels it with the property name
        /// itself.
        /// </summary>
        [XmlStorageProperty]
        [System.ComponentModel.Category("Options")]
        [System.ComponentModel.Description("Pattern used to generate field captions.\r\n" + 
            "Use '{0}' for column caption and '{1}' for field name (almost always they are equal).")]
        [System.ComponentModel.DefaultValue("{0}:")]
        public string FieldCaptionFormat { get; set; }

        [XmlStorageProperty]
        [System.ComponentModel.Category("Options")]
        [System.ComponentModel.DisplayName("Card minimal size")]
        [System.ComponentModel.Description("Minimum size of a card within the current LayoutView.")]
        public System.Drawing.Size CardMinSize { get; set; }

        /// <summary>
        /// By its Description this works only when cards are arranged in rows;
        /// StretchCardToViewWidth below is its column counterpart.
        /// </summary>
        [XmlStorageProperty]
        [System.ComponentModel.Category("View")]
        [System.ComponentModel.DisplayName("Stretch card to height")]
        [System.ComponentModel.Description("Whether cards are stretched vertically to fully fill the View's height. This option is in effect when cards are arranged in rows.")]
        [System.ComponentModel.DefaultValue(false)]
        public bool StretchCardToViewHeight { get; set; }

        [XmlStorageProperty]
        [System.ComponentModel.Category("View")]
        [System.ComponentModel.DisplayName("Stretch card to width")]
        [System.ComponentModel.Description("Whether cards are stretched horizontally to fully fill the View's width. This option is in effect when cards are arranged in columns.")]
        [System.ComponentModel.DefaultValue(false)]
        public bool StretchCardToViewWidth { get; set; }

        [XmlStorageProperty]
        [System.ComponentModel.Category("View")]
        [System.ComponentModel.DisplayName("Arrange rule")]
        [System.ComponentModel.Description("Whether only entire cards can be displayed at the same time, or allow cards to be partially displayed.")]
        public LayoutCardArrangeRule CardArrangeRule { get; set; }

        [XmlStorageProperty]
        [System.ComponentModel.Category("View")]
        [System.ComponentModel.DisplayName("Alignment")]
        [System.ComponentModel.Description("Whether the top, center or bottom of cards are aligned when they have different heights.")]
        public CardsAlignment CardsAlignment { get; set; }

        [XmlStorageProperty]
        [System.ComponentModel.Category("View")]
        [System.ComponentModel.DisplayName("Show caption")]
        [System.ComponentModel.Description("Whether a card's caption bar is visible.")]
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowCardCaption { get; set; }
    }
}
