// Stand-in for the enova365 host (Soneta.Workflow): the workflow module with workflow definitions (by symbol) and workflows.
using Soneta.Business;
using Soneta.Business.App;

namespace Soneta.Workflow
{
    public class WorkflowModule : Module
    {
        private static readonly ModuleInfo moduleInfo = new ModuleInfo(session => new WorkflowModule(session));

        internal static readonly TableInfo WFDefsTableInfo = new TableInfo.Create<WFDefs, WFDefinition, WFDefinitionRecord>("WFDefinition");
        internal static readonly TableInfo WFWorkflowsTableInfo = new TableInfo.Create<WFWorkflows, WFWorkflow, WFWorkflowRecord>("WFWorkflow");

        internal static readonly KeyInfo keyInfoWFDefinitionWgSymbolu = new KeyInfo(WFDefsTableInfo, table => new WFDefs.WgSymboluKey(table));

        public static WorkflowModule GetInstance(ISessionable session) => (WorkflowModule)session.Session.Modules[moduleInfo];

        private WorkflowModule(Session session) : base(session) { }

        public WFDefs WFDefs => (WFDefs)Session.Tables[WFDefsTableInfo];
        public WFWorkflows WFWorkflows => (WFWorkflows)Session.Tables[WFWorkflowsTableInfo];
    }

    public class WFDefs : Table
    {
        public WgSymboluKey WgSymbolu => (WgSymboluKey)Session.Keys[WorkflowModule.keyInfoWFDefinitionWgSymbolu];

        protected override Row CreateRow(RowCreator creator) => new WFDefinition(creator);

        public class WgSymboluKey : Key<WFDefinition>
        {
            internal WgSymboluKey(Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((WFDefinitionRecord)rec).Symbol };
            public WFDefinition this[string symbol] => Find(symbol);
        }
    }

    public class WFDefinition : Row
    {
        private WFDefinitionRecord record;

        public WFDefinition(RowCreator creator) : base(false) { }

        public WFDefinition(string symbol) : base(true)
        {
            base.GetRecord();
            record.Symbol = symbol;
        }

        protected override void AssignRecord(Record rec) => record = (WFDefinitionRecord)rec;
        protected override TableInfo TableInfo => WorkflowModule.WFDefsTableInfo;

        public string Symbol
        {
            get { if (record == null) base.GetRecord(); return record.Symbol; }
        }
    }

    public sealed class WFDefinitionRecord : Record
    {
        public string Symbol;
    }

    public class WFWorkflows : Table
    {
        protected override Row CreateRow(RowCreator creator) => new WFWorkflow(creator);
    }

    public class WFWorkflow : Row
    {
        private WFWorkflowRecord record;

        public WFWorkflow(RowCreator creator) : base(false) { }

        public WFWorkflow(WFDefinition definition) : base(true)
        {
            base.GetRecord();
            record.WorkflowDefinition = definition;
        }

        protected override void AssignRecord(Record rec) => record = (WFWorkflowRecord)rec;
        protected override TableInfo TableInfo => WorkflowModule.WFWorkflowsTableInfo;

        public WFDefinition WorkflowDefinition
        {
            get { if (record == null) base.GetRecord(); return (WFDefinition)base.GetRowReference(ref record.WorkflowDefinition); }
        }

        public string Name
        {
            get { if (record == null) base.GetRecord(); return record.Name; }
            set { base.GetEdit(record == null); record.Name = value; }
        }

        public bool IsClosed
        {
            get { if (record == null) base.GetRecord(); return record.IsClosed; }
            set { base.GetEdit(record == null); record.IsClosed = value; }
        }
    }

    public sealed class WFWorkflowRecord : Record
    {
        public IRow WorkflowDefinition;
        public string Name;
        public bool IsClosed;
    }
}
