// Stand-in for the enova365 host (Soneta.Business): the context of a worker or view, worker/action attributes, views and lookups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business.App;
using Soneta.Types;

namespace Soneta.Business
{
    // The objects the user works on (rows, selected rows, parameters), one per type.
    public class Context : ISessionable
    {
        private readonly List<object> items = new List<object>();

        public Context(Session session) => Session = session;

        public Session Session { get; }

        public void Set(object value)
        {
            items.RemoveAll(x => x.GetType() == value.GetType());
            items.Add(value);
        }

        // The object of the type (or the latest one assignable to it); the session, its login and the context itself are always there.
        public object this[Type type]
        {
            get
            {
                var found = items.LastOrDefault(x => x.GetType() == type) ?? items.LastOrDefault(type.IsInstanceOfType);
                if (found != null)
                    return found;
                if (type == typeof(Session))
                    return Session;
                if (type == typeof(Login))
                    return Session?.Login;
                return type.IsInstanceOfType(this) ? this : null;
            }
        }

        public bool Get<T>(out T value)
        {
            var found = this[typeof(T)];
            value = found is T t ? t : default;
            return found is T;
        }

        public void TryAdd<T>(Func<T> creator)
        {
            if (this[typeof(T)] == null)
                items.Add(creator());
        }
    }

    // Parameters of a worker, made from the context.
    public abstract class ContextBase : ISessionable
    {
        protected ContextBase(Context context) => Context = context;

        public Context Context { get; }
        public Session Session => Context.Session;
    }

    // The date the user works on (e.g. the employee card's date).
    public class ActualDate
    {
        public ActualDate(Date actual) => Actual = actual;
        public Date Actual { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class WorkerAttribute : Attribute
    {
        public WorkerAttribute(Type workerType, Type dataType)
        {
            WorkerType = workerType;
            DataType = dataType;
        }

        public Type WorkerType { get; }
        public Type DataType { get; }
    }

    // A worker property filled from the context: by its type, or by the member Name of the context object of Type.
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ContextAttribute : Attribute
    {
        public ContextAttribute() { }

        public ContextAttribute(Type type, string name)
        {
            Type = type;
            Name = name;
        }

        public Type Type { get; }
        public string Name { get; }
        public bool Required { get; set; }
    }

    [Flags]
    public enum ActionMode
    {
        SingleTransaction = 1,
        Progress = 2,
        Silent = 4
    }

    [Flags]
    public enum ActionTarget
    {
        Menu = 1,
        ToolbarWithText = 2,
        Row = 4
    }

    public enum ActionIcon
    {
        Calendar_Add,
        Delete
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ActionAttribute : Attribute
    {
        public ActionAttribute(string caption) => Caption = caption;

        public string Caption { get; }
        public ActionMode Mode { get; set; }
        public ActionIcon Icon;
        public ActionTarget Target;
        public int Priority;
    }

    // Saving a row's form calls OnCommitting before and OnCommitted after the save.
    public interface ICommittable
    {
        object OnCommitting(Context cx);
        object OnCommitted(Context cx);
    }

    // A list the user opens: its CreateView handlers give the view.
    public class ViewInfo
    {
        public event EventHandler<CreateViewEventArgs> CreateView;

        internal View Open(Context context)
        {
            var args = new CreateViewEventArgs(context);
            CreateView?.Invoke(this, args);
            return args.View;
        }
    }

    public class CreateViewEventArgs : EventArgs
    {
        internal CreateViewEventArgs(Context context) => Context = context;

        public Context Context { get; }
        public View View { get; set; }
    }
}

namespace Soneta.Business.UI
{
    // A question to the user; the host calls YesHandler or NoHandler with the answer.
    public class MessageBoxInformation
    {
        public string Text { get; set; }
        public Func<object> YesHandler { get; set; }
        public Func<object> NoHandler { get; set; }
    }
}

namespace Soneta.Business.LookupInfo
{
    // The items the user picks a value from, shown by the given columns.
    public class EnumerableItem
    {
        /// <summary>
        /// This stub keeps only the items and ignores the name and the columns, which enova365 uses
        /// to choose the columns shown in the lookup.
        /// </summary>
        public EnumerableItem(string name, IEnumerable items, params string[] columns) => Items = items;

        public IEnumerable Items { get; }
        public bool ComboBox;
    }
}
