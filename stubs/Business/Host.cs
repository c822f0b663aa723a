// Stand-in for the enova365 host (Soneta.Business): the host's part - finding a worker by [assembly: Worker], filling its [Context],
// calling its [Action], opening a ViewInfo and saving a row's form.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Soneta.Business
{
    public static class Host
    {
        // The workers (and extenders) the assembly registers for objects of the type.
        public static Type[] FindWorkers(Assembly assembly, Type dataType) =>
            assembly.GetCustomAttributes<WorkerAttribute>()
                .Where(a => a.DataType.IsAssignableFrom(dataType))
                .Select(a => a.WorkerType).Distinct().ToArray();

        // Makes the worker and fills its [Context] properties; parameter objects (ContextBase) are taken from the context or made and put into it.
        public static object CreateWorker(Type workerType, Context context)
        {
            var worker = Activator.CreateInstance(workerType);
            foreach (var p in workerType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var attr = p.GetCustomAttribute<ContextAttribute>();
                if (attr == null)
                    continue;
                object value;
                if (attr.Type != null)
                {
                    var source = context[attr.Type];
                    value = source == null ? null : FieldCondition.Read(source, attr.Name);
                }
                else
                {
                    value = context[p.PropertyType];
                    if (value == null && typeof(ContextBase).IsAssignableFrom(p.PropertyType))
                    {
                        value = Activator.CreateInstance(p.PropertyType, context);
                        context.Set(value);
                    }
                }
                if (value == null && attr.Required)
                    throw new InvalidOperationException($"Brak w kontekście: {p.PropertyType.Name} ({workerType.Name}.{p.Name}).");
                if (value != null)
                    p.SetValue(worker, value);
            }
            return worker;
        }

        // Runs the worker's [Action] (by caption or method name) and returns its result; the caller may fill the parameter objects first,
        // and their [Required] fields must then be set.
        // The action must be visible (IsVisible<Method>); ActionMode.SingleTransaction runs it in one transaction.
        public static object Run(Type workerType, string action, Context context, Action<ContextBase> fill = null)
        {
            var worker = CreateWorker(workerType, context);
            foreach (var p in workerType.GetProperties().Where(p => typeof(ContextBase).IsAssignableFrom(p.PropertyType)))
                if (p.GetValue(worker) is ContextBase parameters)
                {
                    fill?.Invoke(parameters);
                    // The parameters' dialog does not close while a [Required] field is empty.
                    var brak = parameters.GetType().GetProperties().FirstOrDefault(f => f.IsDefined(typeof(RequiredAttribute)) && f.GetValue(parameters) == null);
                    if (brak != null)
                        throw new RequiredException(null, brak.Name);
                }

            var method = workerType.GetMethods().FirstOrDefault(m =>
                m.GetCustomAttribute<ActionAttribute>() is ActionAttribute a && (a.Caption == action || m.Name == action))
                ?? throw new ArgumentException($"{workerType.Name} nie ma akcji '{action}'.");
            var visible = workerType.GetMethod("IsVisible" + method.Name);
            if (visible != null && !(bool)Invoke(visible, worker, context))
                throw new InvalidOperationException($"Akcja '{action}' jest niedostępna.");

            if (!method.GetCustomAttribute<ActionAttribute>().Mode.HasFlag(ActionMode.SingleTransaction))
                return Invoke(method, worker, context);
            using (var t = context.Session.Logout(true))
            {
                var result = Invoke(method, worker, context);
                t.Commit();
                return result;
            }
        }

        // Opens a list: raises the ViewInfo's CreateView and returns the view it gave.
        public static View OpenView(ViewInfo viewInfo, Context context) => viewInfo.Open(context);

        // Saves a row's form: OnCommitting and the save in one transaction (an exception undoes it and propagates), then OnCommitted.
        public static void Save(Row row, Context context)
        {
            var committable = row as ICommittable;
            using (var t = row.Session.Logout(true))
            {
                committable?.OnCommitting(context);
                t.Commit();
            }
            committable?.OnCommitted(context);
        }

        // Calls a method with its parameters taken from the context by type.
        private static object Invoke(MethodInfo method, object worker, Context context)
        {
            var args = method.GetParameters().Select(p => context[p.ParameterType]).ToArray();
            try
            {
                return method.Invoke(method.IsStatic ? null : worker, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
