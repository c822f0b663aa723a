// Stand-in for the enova365 host (Soneta.Business): the in-memory session (company), its modules, tables, keys and nestable transactions.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Soneta.Business.App;

namespace Soneta.Business
{
    public interface ISessionable
    {
        Session Session { get; }
    }

    public interface IRow : ISessionable
    {
        int ID { get; }
    }

    public interface IGuidedRow : IRow
    {
        Guid Guid { get; }
    }

    // A row that can be given a workflow task (e.g. an employee).
    public interface ITaskUser
    {
    }

    // The web user the session is logged in as: the row behind it (e.g. an employee).
    public interface IWebUser
    {
        IRow Host { get; }
        Type HostType { get; }
    }

    public class WebUser : IWebUser
    {
        public WebUser(IRow host) => Host = host;
        public IRow Host { get; }
        public Type HostType => Host?.GetType();
    }

    public interface ITransaction : IDisposable
    {
        void Commit();
        void CommitUI();
    }

    // One instance per session for each Info, made by the Info's delegate on first use.
    public sealed class SessionItems<TInfo, TItem> where TItem : class
    {
        private readonly Dictionary<TInfo, TItem> items = new Dictionary<TInfo, TItem>();
        private readonly Func<TInfo, TItem> create;

        internal SessionItems(Func<TInfo, TItem> create) => this.create = create;

        public TItem this[TInfo info]
        {
            get
            {
                if (!items.TryGetValue(info, out var item))
                    items[info] = item = create(info);
                return item;
            }
        }
    }

    public class Session : ISessionable
    {
        private Transaction current;

        public Session()
        {
            Login = new Login();
            Verifiers = new SessionVerifiers();
            Modules = new SessionItems<ModuleInfo, Module>(info => info.Creator(this));
            Tables = new SessionItems<TableInfo, Table>(info => info.CreateTable(this));
            Keys = new SessionItems<KeyInfo, Key>(info =>
            {
                var key = info.Creator(Tables[info.TableInfo]);
                key.KeyInfo = info;
                return key;
            });
        }

        Session ISessionable.Session => this;
        public Login Login { get; }
        public SessionVerifiers Verifiers { get; }
        public SessionItems<ModuleInfo, Module> Modules { get; }
        public SessionItems<TableInfo, Table> Tables { get; }
        public SessionItems<KeyInfo, Key> Keys { get; }

        // Opens a (nested) transaction: Commit keeps its changes, Dispose without Commit undoes them.
        public ITransaction Logout(bool editMode)
        {
            current = new Transaction(this, current);
            return current;
        }

        // The module whose nested class is a base class of the given table type.
        internal Module ModuleOf(Type tableType)
        {
            for (var t = tableType; t != null; t = t.BaseType)
            {
                var moduleType = t.DeclaringType;
                if (moduleType == null || !typeof(Module).IsAssignableFrom(moduleType))
                    continue;
                RuntimeHelpers.RunClassConstructor(moduleType.TypeHandle);
                foreach (var f in moduleType.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (f.FieldType == typeof(ModuleInfo))
                        return Modules[(ModuleInfo)f.GetValue(null)];
            }
            return null;
        }

        internal void LogUndo(Action undo) => current?.Undo.Add(undo);

        internal void BeginEdit(Row row)
        {
            if (current != null && current.Edited.Add(row))
            {
                var snapshot = row.CurrentRecord.Clone();
                current.Undo.Add(() => row.Restore(snapshot));
            }
        }

        private sealed class Transaction : ITransaction
        {
            private readonly Session session;
            private readonly Transaction parent;
            private bool done;
            internal readonly List<Action> Undo = new List<Action>();
            internal readonly HashSet<Row> Edited = new HashSet<Row>();

            internal Transaction(Session session, Transaction parent)
            {
                this.session = session;
                this.parent = parent;
            }

            public void Commit()
            {
                if (done)
                    throw new InvalidOperationException("Transakcja jest już zakończona.");
                done = true;
                parent?.Undo.AddRange(Undo);
                session.current = parent;
            }

            public void CommitUI() => Commit();

            public void Dispose()
            {
                if (done)
                    return;
                done = true;
                for (int i = Undo.Count - 1; i >= 0; i--)
                    Undo[i]();
                session.current = parent;
            }
        }
    }

    public abstract class Module : ISessionable
    {
        protected Module(Session session) => Session = session;
        public Session Session { get; }
    }
}

namespace Soneta.Business.App
{
    // Who is logged in; the caller acting as the host sets the web user.
    public class Login
    {
        public IWebUser WebUserInstance { get; set; }
        public bool IsWebUser { get; set; }
    }

    public class ModuleInfo
    {
        public ModuleInfo(Func<Session, Module> creator) => Creator = creator;
        internal Func<Session, Module> Creator { get; }
    }

    public abstract class TableInfo
    {
        private TableInfo(Type rowType) => RowType = rowType;

        public string[] InterfaceNames;
        public bool IsConfig;
        internal Type RowType { get; }

        internal abstract Table CreateTable(Session session);
        internal abstract Record CreateRecord();

        public sealed class Create<TTable, TRow, TRecord> : TableInfo
            where TTable : Table, new() where TRow : Row where TRecord : Record, new()
        {
            public Create(string name) : base(typeof(TRow)) { }

            internal override Table CreateTable(Session session)
            {
                var table = new TTable();
                table.Bind(session, this);
                return table;
            }

            internal override Record CreateRecord() => new TRecord();
        }
    }

    public class KeyInfo
    {
        public KeyInfo(TableInfo table, Func<Table, Key> creator)
        {
            TableInfo = table;
            Creator = creator;
        }

        public TableInfo TableInfo { get; }
        internal Func<Table, Key> Creator { get; }
        public string Name;
        public string RelationTo;
        public string CollectionName;
        public Func<SubTable, Row, SubTable> SubTableCreator { get; set; }
        public string[] KeyFields;
        public bool PrimaryKey;
        public bool Unique;
        public bool ExclusiveGetLock;
        public bool PrimaryRelation;
        public RelationRightType RelationRight;
        public RelationGuidedType Guided;
    }
}
