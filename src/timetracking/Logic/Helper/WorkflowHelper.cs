using Soneta.Business.Db;
using Soneta.Workflow;

namespace dorbenor.timetracking.Helper
{
    public static class WorkflowHelper
    {
        // Closes the workflow and gives its open tasks the progress.
        public static void CloseWfWorkflow(WFWorkflow workflow, TaskProgress progress)
        {
            foreach (Task task in BusinessModule.GetInstance(workflow).Tasks.WgWFWorkflow[workflow])
                if (task.Progress == TaskProgress.InProgress)
                    task.Progress = progress;
            workflow.IsClosed = true;
        }
    }
}
