/*
 * Closes a workflow process. Each of its tasks that is still in progress gets the given progress,
 * and then the process is marked closed.
 */
using Soneta.Business.Db;
using Soneta.Workflow;

namespace dorbenor.timetracking.Helper
{
    public static class WorkflowHelper
    {
        /// <summary>
        /// Zamyka proces i nadaje jego otwartym zadaniom postęp.
        /// </summary>
        public static void CloseWfWorkflow(WFWorkflow workflow, TaskProgress progress)
        {
            foreach (Task task in BusinessModule.GetInstance(workflow).Tasks.WgWFWorkflow[workflow])
                if (task.Progress == TaskProgress.InProgress)
                    task.Progress = progress;
            workflow.IsClosed = true;
        }
    }
}
