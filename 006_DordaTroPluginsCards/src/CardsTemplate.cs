/*
 * Describes the card document type: a fixed ID, name, file extension and dialog filter, an editor
 * frame, icons at three sizes, the export tasks it offers, and its option set. Each call to
 * ListTaskDescriptors or ListParameters builds a new list with new objects, so callers can keep
 * and change them without touching one another.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DordaTro.Common;
using DordaTro.DataStorage;
using DordaTro.Plugins.Base;
using DordaTro.Plugins.Base.Forms;
using DordaTro.Plugins.Cards.Tasks;
using DordaTro.Plugins.Cards.Forms;

namespace DordaTro.Plugins.Cards
{
    public class CardsTemplate : ItemDataTemplate
    {
        public const string TemplateName = "Cards";

        public override Guid ID
        {
            // A new Guid is built on each call but always with the same value, so compare IDs by
            // value, not by reference.
            get { return new Guid("{48A21E42-6579-4103-BA82-A7ACA044CEAD}"); }
        }

        public override string Name
        {
            get { return TemplateName; }
        }

        public override string Description
        {
            get { return "SQL Pythia Cards"; }
        }

        #region File operation

        /// <summary>
        /// Dialog filters are pairs of caption and pattern split by "|"; this one has two pairs:
        /// card files and all files.
        /// </summary>
        public const string PythiaCardsFilter = "Cards files (*.pythiacards)|*.pythiacards|All files (*.*)|*.*";
        public const string PythiaCardsExtension = "pythiacards";

        public override string Extension
        {
            get { return PythiaCardsExtension; }
        }

        public override string FileDialogFilter
        {
            get { return PythiaCardsFilter; }
        }

        public override string NewFileName
        {
            get { return TemplateName; }
        }

        #endregion

        /// <summary>
        /// One shared instance, built when the class is first used.
        /// </summary>
        public static readonly CardsTemplate DefaultTemplate = new CardsTemplate();

        #region Editor

        public override BaseFrame CreateEditor()
        {
            return new CardsHost();
        }

        /// <summary>
        /// Only sizes 16, 32 and 48 have an embedded image; any other size, for example 24, returns
        /// null.
        /// </summary>
        protected override Image LoadImage(int ImageSize)
        {
            switch (ImageSize)
            {
                case 16:
                    return Utils.GetEmbeddedResourceImage(
                        Assembly.GetExecutingAssembly(), "Images.storyboard_16.png");
                case 32:
                    return Utils.GetEmbeddedResourceImage(
                        Assembly.GetExecutingAssembly(), "Images.storyboard_32.png");
                case 48:
                    return Utils.GetEmbeddedResourceImage(
                        Assembly.GetExecutingAssembly(), "Images.storyboard_48.png");
            }
            return null;
        }

        #endregion

        #region File operation

        public override void CreateNewFile(Stream stream)
        {
            base.CreateNewFile(stream);
        }

        #endregion

        #region Task descriptor methods

        private void CleanupExecute()
        {
        }

        public override void BeginExecute(TaskExecutionContext context)
        {
            CleanupExecute();
        }

        public override void EndExecute(TaskExecutionContext context)
        {
            CleanupExecute();
        }

        /// <summary>
        /// Lists the ten export formats in this order, each with its own descriptor.
        /// </summary>
        public override IList<TaskDescriptor> ListTaskDescriptors()
        {
            var list = new List<TaskDescriptor>();

            list.Add(new CardsExportHtmlTaskDescriptor());
            list.Add(new CardsExportMhtTaskDescriptor());
            list.Add(new CardsExportTextTaskDescriptor());
            list.Add(new CardsExportRtfTaskDescriptor());
            list.Add(new CardsExportPdfTaskDescriptor());
            list.Add(new CardsExportExcelTaskDescriptor());
            list.Add(new CardsExportExcelXTaskDescriptor());
            list.Add(new CardsExportCsvTaskDescriptor());
            list.Add(new CardsExportImageTaskDescriptor());
            list.Add(new CardsExportXpsTaskDescriptor());

            return list;
        }

        public override System.Windows.Forms.Control CreateExecuteResultControl()
        {
            return null;
        }

        #endregion

        #region Parameters

        public override IList<ParametersObject> ListParameters()
        {
            // The new CardsParametersObject runs Clear in its constructor, so it starts with
            // default values.
            var list = new List<ParametersObject>();

            list.Add(new CardsParametersObject());

            return list;
        }

        #endregion
    }
}
