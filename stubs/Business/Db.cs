// Stand-in for the enova365 host (Soneta.Business.Db): workflow tasks (who handles a step, the decision taken) and notification contents.
using System;
using Soneta.Business.App;
using Soneta.Workflow;

namespace Soneta.Business.Db
{
    public enum TaskProgress
    {
        InProgress,
        Success
    }

    public enum OperatorRoleType
    {
        User,
        Role
    }

    // The subject, body and recipient of a notification being made.
    public class SysNotificationContentHandleEventArgs : EventArgs
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string To { get; set; }
    }

    public class BusinessModule : Module
    {
        private static readonly ModuleInfo moduleInfo = new ModuleInfo(session => new BusinessModule(session));
        internal static readonly TableInfo TasksTableInfo = new TableInfo.Create<Tasks, Task, TaskRecord>("Tasks");
        internal static readonly KeyInfo keyInfoTaskWgWFWorkflow = new KeyInfo(TasksTableInfo, table => new Tasks.WgWFWorkflowKey(table));

        private BusinessModule(Session session) : base(session) { }

        public static BusinessModule GetInstance(ISessionable session) => (BusinessModule)session.Session.Modules[moduleInfo];

        public Tasks Tasks => (Tasks)Session.Tables[TasksTableInfo];
    }

    public class Tasks : Table
    {
        public WgWFWorkflowKey WgWFWorkflow => (WgWFWorkflowKey)Session.Keys[BusinessModule.keyInfoTaskWgWFWorkflow];

        protected override Row CreateRow(RowCreator creator) => new Task(creator);

        public class WgWFWorkflowKey : Key<Task>
        {
            internal WgWFWorkflowKey(Table table) : base(table) { }
            protected override object[] GetData(Row row, Record rec) => new object[] { ((TaskRecord)rec).WFWorkflow, row.ID };
            public SubTable<Task> this[WFWorkflow workflow] => new SubTable<Task>(this, workflow);
        }
    }

    // A step of a workflow to be done by a user or a role.
    public class Task : Row
    {
        private TaskRecord record;

        public Task(RowCreator creator) : base(false) { }

        public Task(WFWorkflow workflow) : base(true)
        {
            GetRecord();
            record.WFWorkflow = workflow;
        }

        protected override void AssignRecord(Record rec) => record = (TaskRecord)rec;
        protected override TableInfo TableInfo => BusinessModule.TasksTableInfo;

        public WFWorkflow WFWorkflow
        {
            get { if (record == null) GetRecord(); return (WFWorkflow)GetRowReference(ref record.WFWorkflow); }
        }

        public ITaskUser TaskUser
        {
            get { if (record == null) GetRecord(); return record.TaskUser; }
            set { GetEdit(record == null); record.TaskUser = value; }
        }

        public OperatorRoleType OperatorRoleType
        {
            get { if (record == null) GetRecord(); return record.OperatorRoleType; }
            set { GetEdit(record == null); record.OperatorRoleType = value; }
        }

        public Guid RoleGuid
        {
            get { if (record == null) GetRecord(); return record.RoleGuid; }
            set { GetEdit(record == null); record.RoleGuid = value; }
        }

        public TaskProgress Progress
        {
            get { if (record == null) GetRecord(); return record.Progress; }
            set { GetEdit(record == null); record.Progress = value; }
        }

        public string UserDecision
        {
            get { if (record == null) GetRecord(); return record.UserDecision; }
        }

        // The user's decision on the task: the task is done.
        public void SetUserDecision(string decision, Context context)
        {
            GetEdit(record == null);
            record.UserDecision = decision;
            record.Progress = TaskProgress.Success;
        }
    }

    public sealed class TaskRecord : Record
    {
        public IRow WFWorkflow;
        public ITaskUser TaskUser;
        public OperatorRoleType OperatorRoleType;
        public Guid RoleGuid;
        public TaskProgress Progress;
        public string UserDecision = "";
    }
}
