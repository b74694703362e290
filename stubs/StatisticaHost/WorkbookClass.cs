// Stand-in for the STATISTICA host application: workbooks, their items (a tree of folders and
// documents), and the Workbooks collection. The stand-in's .stw file is XML: a <Workbook> of <Item>s,
// each with its Type (the WorkbookItemType's number) and Name; a report's item holds its text, a macro's its code, a spreadsheet's the
// spreadsheet's content (see SpreadsheetClass.get_ContentData). Graphs are not kept. Changed: a report's
// item also keeps its window's dictionary (<Entry Key="…">), and extracting with scWorkbookExtractMove
// takes the item out of the workbook; an item placed before or after none goes first or last.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using STATISTICA;

namespace StatisticaHost
{
    public partial class WorkbookClass : STATISTICA.Workbook
    {
        private readonly _Application application;
        private readonly WorkbookItemClass root;

        /// <summary>Created by its CLSID: a workbook of no application.</summary>
        public WorkbookClass() : this(null)
        {
        }

        public WorkbookClass(_Application application)
        {
            this.application = application;
            root = new WorkbookItemClass(this, WorkbookItemType.scWorkbookItemTypeFolder, "", null);
        }

        public string FullName { get; private set; } = "";

        public string Name => FullName == "" ? "Workbook" : System.IO.Path.GetFileName(FullName);

        public string Path => FullName == "" ? "" : System.IO.Path.GetDirectoryName(FullName);

        public WorkbookItem Root => root;

        public bool Closed { get; private set; }

        public WorkbookItem get_NextItem(WorkbookItem Item)
        {
            var item = (WorkbookItemClass)Item;
            if (item.Children.Count > 0)
                return item.Children[0];
            for (; item != null && item != root; item = item.Parent)
            {
                var next = (WorkbookItemClass)item.Next;
                if (next != null)
                    return next;
            }
            return null;
        }

        public WorkbookItem InsertFolder(WorkbookItem ItemReference, WorkbookPlacement Placement = WorkbookPlacement.scWorkbookDefaultPlacement)
        {
            return Insert(new WorkbookItemClass(this, WorkbookItemType.scWorkbookItemTypeFolder, "Folder", null), ItemReference, Placement);
        }

        /// <summary>Inserts a report, macro or spreadsheet; its item is named after it.</summary>
        public WorkbookItem InsertObject(object Object, WorkbookItem ItemReference, WorkbookPlacement Placement = WorkbookPlacement.scWorkbookDefaultPlacement)
        {
            Object = ComClasses.Unwrap(Object);
            WorkbookItemType type;
            string name;
            if (Object is _Report report) { type = WorkbookItemType.scWorkbookItemTypeReport; name = report.Name; }
            else if (Object is _Macro macro) { type = WorkbookItemType.scWorkbookItemTypeMacro; name = macro.Name; }
            else if (Object is _Spreadsheet spreadsheet) { type = WorkbookItemType.scWorkbookItemTypeSpreadsheet; name = spreadsheet.Name; }
            else throw new NotSupportedException("The stand-in's workbooks hold reports, macros and spreadsheets");
            return Insert(new WorkbookItemClass(this, type, name, Object), ItemReference, Placement);
        }

        private WorkbookItem Insert(WorkbookItemClass item, WorkbookItem ItemReference, WorkbookPlacement Placement)
        {
            var reference = (WorkbookItemClass)(ItemReference ?? root);
            // Before or after no item (an empty workbook's first child): first or last in the root.
            if (reference == root && Placement == WorkbookPlacement.scWorkbookPreviousSibling)
                Placement = WorkbookPlacement.scWorkbookFirstChild;
            switch (Placement)
            {
                case WorkbookPlacement.scWorkbookFirstChild:
                    reference.Add(item, 0);
                    break;
                case WorkbookPlacement.scWorkbookPreviousSibling:
                    reference.Parent.Add(item, reference.Parent.Children.IndexOf(reference));
                    break;
                case WorkbookPlacement.scWorkbookNextSibling when reference != root:
                    reference.Parent.Add(item, reference.Parent.Children.IndexOf(reference) + 1);
                    break;
                default:
                    reference.Add(item, reference.Children.Count);
                    break;
            }
            return item;
        }

        public void Save()
        {
            var xml = new XElement("Workbook", root.Children.Select(i => i.ToXml()));
            xml.Save(FullName);
        }

        public bool SaveAs(string Name, object Overwrite = null)
        {
            FullName = System.IO.Path.GetFullPath(Name);
            Save();
            return true;
        }

        public void Close(object SaveChanges = null, object FileName = null)
        {
            Closed = true;
            (application?.Workbooks as WorkbooksClass)?.Remove(this);
        }

        /// <summary>Reads a workbook the stand-in saved.</summary>
        public static WorkbookClass Load(_Application application, string fileName)
        {
            var workbook = new WorkbookClass(application) { FullName = System.IO.Path.GetFullPath(fileName) };
            foreach (XElement e in XElement.Load(fileName).Elements("Item"))
                workbook.root.Add(WorkbookItemClass.FromXml(workbook, application, e), workbook.root.Children.Count);
            return workbook;
        }

        event STATISTICA.WorkbookEvents_OpenEventHandler STATISTICA.WorkbookEvents_Event.Open { add { } remove { } }
        event STATISTICA.WorkbookEvents_ActivateEventHandler STATISTICA.WorkbookEvents_Event.Activate { add { } remove { } }
        event STATISTICA.WorkbookEvents_DeactivateEventHandler STATISTICA.WorkbookEvents_Event.Deactivate { add { } remove { } }
        event STATISTICA.WorkbookEvents_SelectionChangedEventHandler STATISTICA.WorkbookEvents_Event.SelectionChanged { add { } remove { } }
        event STATISTICA.WorkbookEvents_BeforeRightClickEventHandler STATISTICA.WorkbookEvents_Event.BeforeRightClick { add { } remove { } }
        event STATISTICA.WorkbookEvents_BeforeCloseEventHandler STATISTICA.WorkbookEvents_Event.BeforeClose { add { } remove { } }
        event STATISTICA.WorkbookEvents_BeforeSaveEventHandler STATISTICA.WorkbookEvents_Event.BeforeSave { add { } remove { } }
        event STATISTICA.WorkbookEvents_BeforePrintEventHandler STATISTICA.WorkbookEvents_Event.BeforePrint { add { } remove { } }
        event STATISTICA.WorkbookEvents_OnCloseEventHandler STATISTICA.WorkbookEvents_Event.OnClose { add { } remove { } }
        event STATISTICA.WorkbookEvents_BeforeInsertObjectEventHandler STATISTICA.WorkbookEvents_Event.BeforeInsertObject { add { } remove { } }
        event STATISTICA.WorkbookEvents_BeforeMultiItemActivateEventHandler STATISTICA.WorkbookEvents_Event.BeforeMultiItemActivate { add { } remove { } }
        event STATISTICA.WorkbookEvents_BeforeMultiItemDisplayEventHandler STATISTICA.WorkbookEvents_Event.BeforeMultiItemDisplay { add { } remove { } }
        STATISTICA.WorkbookItem STATISTICA._Workbook.ActiveItem { get { throw new NotImplementedException(); } }
        void STATISTICA._Workbook.PrintOut(bool PrintOnlySelected, bool ShowPrintDialog) { throw new NotImplementedException(); }
        void STATISTICA._Workbook.Cut() { throw new NotImplementedException(); }
        void STATISTICA._Workbook.Copy() { throw new NotImplementedException(); }
        void STATISTICA._Workbook.Paste(STATISTICA.WorkbookPlacement Placement) { throw new NotImplementedException(); }
        void STATISTICA._Workbook.Delete() { throw new NotImplementedException(); }
        STATISTICA.WorkbookItem STATISTICA._Workbook.InsertFile(string FileName, STATISTICA.WorkbookItem ItemReference, STATISTICA.WorkbookPlacement Placement) { throw new NotImplementedException(); }
        STATISTICA.WorkbookItem STATISTICA._Workbook.InsertNew(object ItemType, STATISTICA.WorkbookItem ItemReference, STATISTICA.WorkbookPlacement Placement) { throw new NotImplementedException(); }
        STATISTICA.WorkbookItem STATISTICA._Workbook.get_ActiveInput() { throw new NotImplementedException(); }
        void STATISTICA._Workbook.set_ActiveInput(object Active) { throw new NotImplementedException(); }
        void STATISTICA._Workbook.AddEvent(string FileName) { throw new NotImplementedException(); }
        void STATISTICA._Workbook.RunEvent() { throw new NotImplementedException(); }
        object STATISTICA._Workbook.get_ContentData(STATISTICA.FileFormat FileFormat) { throw new NotImplementedException(); }
        string STATISTICA._Workbook.get_PrintHeader(STATISTICA.PrintHeaderPlacement Placement) { throw new NotImplementedException(); }
        void STATISTICA._Workbook.set_PrintHeader(STATISTICA.PrintHeaderPlacement Placement, string Text) { throw new NotImplementedException(); }
        string STATISTICA._Workbook.get_PrintFooter(STATISTICA.PrintFooterPlacement Placement) { throw new NotImplementedException(); }
        void STATISTICA._Workbook.set_PrintFooter(STATISTICA.PrintFooterPlacement Placement, string Text) { throw new NotImplementedException(); }
        bool STATISTICA._Workbook.SaveAsVersion6(string Name, object Overwrite) { throw new NotImplementedException(); }
        void STATISTICA._Workbook.ExportHTML(string FileName, object ImageWidth, object ImageHeight) { throw new NotImplementedException(); }
        STATISTICA.WorkbookItem STATISTICA._Workbook.FindPersistentID(string ID) { throw new NotImplementedException(); }
        void STATISTICA._Workbook.SaveToEnterprise(string AuditLogReason, string Comment) { throw new NotImplementedException(); }
    }

    public partial class WorkbookItemClass : WorkbookItem
    {
        private readonly WorkbookClass workbook;
        private readonly object document;
        public readonly List<WorkbookItemClass> Children = new List<WorkbookItemClass>();

        public WorkbookItemClass(WorkbookClass workbook, WorkbookItemType type, string name, object document)
        {
            this.workbook = workbook;
            Type = type;
            Name = name;
            this.document = document;
        }

        public WorkbookItemClass Parent { get; private set; }

        public string Name { get; set; }

        public WorkbookItemType Type { get; }

        public bool Lock { get; set; }

        public object Object => document;

        public WorkbookItem Child => Children.FirstOrDefault();

        public WorkbookItem Next
        {
            get
            {
                if (Parent == null)
                    return null;
                int i = Parent.Children.IndexOf(this);
                return i + 1 < Parent.Children.Count ? Parent.Children[i + 1] : null;
            }
        }

        // The item's document; scWorkbookExtractMove also takes the item out of its workbook.
        public object Extract(WorkbookExtractOptions Options)
        {
            if (Options == WorkbookExtractOptions.scWorkbookExtractMove)
                Delete();
            return document;
        }

        public void Activate()
        {
        }

        public void Select(bool SelectItem = true, WorkbookSelectionMode Mode = WorkbookSelectionMode.scWorkbookSelectSingle)
        {
        }

        internal void Add(WorkbookItemClass item, int index)
        {
            item.Parent = this;
            Children.Insert(index, item);
        }

        internal XElement ToXml()
        {
            var e = new XElement("Item", new XAttribute("Type", (int)Type), new XAttribute("Name", Name ?? ""));
            if (document is _Report report)
            {
                e.Add(new XElement("Text", report.SelectionText ?? ""));
                var dictionary = ((WindowClass)report.Window).TypedDictionary;
                for (int i = 1; i <= dictionary.Count; i++)
                    e.Add(new XElement("Entry", new XAttribute("Key", dictionary.get_KeyAt(i)), Convert.ToString(dictionary.get_ItemAt(i), System.Globalization.CultureInfo.InvariantCulture)));
            }
            else if (document is _Macro macro) e.Add(new XElement("Code", macro.Code ?? ""));
            else if (document is SpreadsheetClass spreadsheet) e.Add(new XElement("Content", spreadsheet.get_ContentData(FileFormat.scSTACompressedBase64)));
            e.Add(Children.Select(c => c.ToXml()));
            return e;
        }

        internal static WorkbookItemClass FromXml(WorkbookClass workbook, _Application application, XElement e)
        {
            var type = (WorkbookItemType)(int)e.Attribute("Type");
            string name = (string)e.Attribute("Name");
            object document = null;
            if (type == WorkbookItemType.scWorkbookItemTypeReport)
            {
                var report = new ReportClass { Name = name, SelectionText = (string)e.Element("Text") };
                var dictionary = ((WindowClass)report.Window).TypedDictionary;
                foreach (XElement entry in e.Elements("Entry"))
                    dictionary.Set((string)entry.Attribute("Key"), entry.Value);
                document = report;
            }
            else if (type == WorkbookItemType.scWorkbookItemTypeMacro)
                document = new MacroClass(name, "", (string)e.Element("Code"));
            else if (type == WorkbookItemType.scWorkbookItemTypeSpreadsheet)
            {
                var spreadsheet = new SpreadsheetClass(application, name);
                spreadsheet.ImportData(FileFormat.scSTACompressedBase64, (string)e.Element("Content"));
                document = spreadsheet;
            }
            var item = new WorkbookItemClass(workbook, type, name, document);
            foreach (XElement child in e.Elements("Item"))
                item.Add(FromXml(workbook, application, child), item.Children.Count);
            return item;
        }
    }

    /// <summary>A document collection of the application: indexed from 1 or by name.</summary>
    public class DocumentsClass : StaDocuments
    {
        protected readonly List<object> documents = new List<object>();

        public DocumentsClass(string name, _Application application = null)
        {
            Name = name;
            Application = application;
        }

        public string Name { get; }

        public _Application Application { get; }

        public _Application Parent => Application;

        public int Count => documents.Count;

        public bool Visible { set { } }

        public IEnumerator GetEnumerator() => documents.GetEnumerator();

        public object this[object Index] => Index is string name ? documents.First(d => DocumentName(d) == name) : documents[Convert.ToInt32(Index) - 1];

        public virtual object New(object Parameter = null) => throw new NotImplementedException();

        public virtual object Open(string FileName, bool Visible = false) => throw new NotImplementedException();

        public virtual object OpenReadOnly(string FileName, bool Visible = false) => Open(FileName, Visible);

        internal void Remove(object document) => documents.Remove(document);

        private static string DocumentName(object d) => (d as WorkbookClass)?.Name ?? (d as MacroClass)?.Name;
    }

    /// <summary>The open workbooks; Open reads a workbook the stand-in saved.</summary>
    public class WorkbooksClass : DocumentsClass
    {
        public WorkbooksClass(_Application application) : base("Workbooks", application)
        {
        }

        public override object New(object Parameter = null)
        {
            var workbook = new WorkbookClass(Application);
            documents.Add(workbook);
            return workbook;
        }

        public override object Open(string FileName, bool Visible = false)
        {
            var workbook = WorkbookClass.Load(Application, FileName);
            documents.Add(workbook);
            return workbook;
        }

        internal WorkbookClass Find(string fullName)
        {
            return documents.Cast<WorkbookClass>().FirstOrDefault(w => string.Equals(w.FullName, fullName == null ? null : System.IO.Path.GetFullPath(fullName), StringComparison.Ordinal));
        }
    }
}
