/*
 * Fills a data model with two starter projects and a set of instructional tasks, each filed under
 * one of those projects. PrepopulateInitialTasks stores both projects first, then builds each task
 * with a title and usually a note, and passes it to AddTaskForProject. That helper links the task
 * to its project, asks the model for the task's position in that project, and only then hands the
 * task to the model. Two of the tasks also carry example contact and email attachments, each
 * linked both ways to its task before the task is added.
 */
namespace TasksAndProjectsOutlookAddin
{
    class Prepopulator
    {
        /// <summary>
        /// Model that receives every project and task created here; the constructor does not check
        /// it, so a null model fails with a NullReferenceException at the first AddProjectInDB
        /// call.
        /// </summary>
        private DataModel m_dataModel;

        public Prepopulator(DataModel dataModel)
        {
            this.m_dataModel = dataModel;
        }

        /// <summary>
        /// Nothing here checks whether the starter projects or tasks already exist, so the caller
        /// decides when this runs; the tasks get their project positions in the same sequence as
        /// the calls below.
        /// </summary>
        public void PrepopulateInitialTasks()
        {
            // add initial projects
            Project helpProj = new Project("Dramezo: Explore Features (Outlook)");
            Project syncProj = new Project("Dramezo: Set Up Sync (Outlook)");
            // Both projects are stored before any task is added, so each task's project has
            // already gone to the model when AddTaskForProject asks for that project's next order.
            m_dataModel.AddProjectInDB(helpProj);
            m_dataModel.AddProjectInDB(syncProj);

            // ======= Help Explore Features Tasks =======

            // How-To Task
            Task howToTask = new Task("Double-click each task below, view instructions in the Notes field");
            // Added first, so this task is the first position requested for the help project.
            AddTaskForProject(howToTask,helpProj);

            // Quick Add
            Task quickAddTask = new Task("Quick Add: enter tasks quickly");
            quickAddTask.Note = "The Quick Add field lets you enter new tasks quickly, one after the other. Just type in the new task and press ENTER.";
            AddTaskForProject(quickAddTask,helpProj);
            
            // Next Actions
            Task nextActionTask = new Task("Next Actions");
            // In a verbatim string a doubled quote produces one literal quote character, and two
            // Environment.NewLine values in a row leave a blank line in the note.
            nextActionTask.Note = @"Right-click on a task and select ""Mark Next Action"" from the context menu. " + System.Environment.NewLine + System.Environment.NewLine +
                                    @"Next actions will appear in the Next Actions view";
            AddTaskForProject(nextActionTask,helpProj);		

            // Contexts task
            Task contextsTask = new Task("Multiple Contexts");
            contextsTask.Note = @"You can assign a task to as many contexts as you want. Open a task for edit by either double-clicking or clicking on the ""Edit Task"" button in the task's row in the grid." + System.Environment.NewLine + System.Environment.NewLine +
                                "Click on the Edit button next to \"Contexts\" to open the Context Editor";
            AddTaskForProject(contextsTask,helpProj);

            // In-Basket
            Task inBasketTask = new Task("In-Basket");
            inBasketTask.Note = "The Dramezo In-Basket displays all your unassigned, non-completed tasks. " + System.Environment.NewLine + System.Environment.NewLine +
                                "Not sure which project, context or day to file a new task in? No problem! Just enter it in your Dramezo In-Basket for later review. ";
            AddTaskForProject(inBasketTask,helpProj);

            // Day View
            Task dayViewTask = new Task("Day View");
            dayViewTask.Note = "The Day View displays all your tasks and appointments for a given day. " + System.Environment.NewLine +
                               "You can assign a task for a specific day by giving it a date from the Edit Task dialog: double-click on a task or click \"Edit Task\".";
            AddTaskForProject(dayViewTask,helpProj);

            // Task search
            Task searchTask = new Task("Search");
            searchTask.Note = "Find any task you are looking for with Dramezo's fast iterative search. The search is available from the All Tasks tab.";
            AddTaskForProject(searchTask,helpProj);

            // Hide / Show Completed Tasks
            Task hideCompletedTasksTask = new Task("Hide Completed Tasks");
            hideCompletedTasksTask.Note = @"You can keep all completed tasks hidden by selecting ""Hide Completed"" from the menu." + System.Environment.NewLine + System.Environment.NewLine +
                                          @"To see your completed tasks again select ""Show Completed"" from the same place."; 
            AddTaskForProject(hideCompletedTasksTask,helpProj);

            // Reordering Tasks
            Task reorderTasksTask = new Task("Reorder Tasks");
            reorderTasksTask.Note = "You can reorder the tasks in any project, context or day as well as in the In-Basket and Next Actions views " +
                                          "by selecting using the green Up and Down buttons at the top.";
            AddTaskForProject(reorderTasksTask, helpProj);

            // Contact task
            Task contactTask = new Task("How-To: Create Contact Tasks");
            contactTask.Note = "You can create a contact task with the Dramezo Outlook Add-In in one of two ways:" + System.Environment.NewLine +
                               System.Environment.NewLine + "1. Go to Contacts, right-click on the selected contact and select \"Create Dramezo Task\" from the context menu." +
                               System.Environment.NewLine + @"2. Double-click a contact to open it in separate window. Click on ""Create Dramezo Task"" button on the ribbon toolbar.";

            // Example contact attachment built by hand with placeholder fields instead of being
            // read from an Outlook contact.
            TaskContactAttachment contactAttachment = new TaskContactAttachment();
            contactAttachment.EntryId = "";
            contactAttachment.FirstName = "Contact";
            contactAttachment.LastName = "Name";
            contactAttachment.CompanyName = "Example Inc.";
            contactAttachment.ContactName = "[EXAMPLE] Contact Name";
            // Contact attachments take their order from a counter separate from the project order
            // that AddTaskForProject assigns.
            contactAttachment.Order = m_dataModel.GetNextAvailableContactTaskOrder();
            // Both directions are set before AddTaskForProject, so the task handed to AddNewTask
            // already carries its attachment and the attachment already points back to the task.
            contactAttachment.AttachmentTask = contactTask; // requires circular linking
            contactTask.ContactAttachment = contactAttachment; // requires circular linking

            AddTaskForProject(contactTask, helpProj);

            // Email task
            Task emailTask = new Task("How-To: Create Email Tasks");
            emailTask.Note = "You can easily create an email task with the Dramezo Outlook Add-In in one of two ways:" + System.Environment.NewLine +
                             System.Environment.NewLine + @"1.Right-click on any email in Outlook and select ""Create Dramezo Task"" from the context menu." + System.Environment.NewLine +
                             @"2. Open the email to view it in a separate window by double-clicking it. Click on ""Create Dramezo Task"" button on the ribbon toolbar.";

            // Constructed with two empty strings; every field the example shows is then set one by
            // one below.
            TaskEmailAttachment emailAttachment = new TaskEmailAttachment("", "");
            emailAttachment.Subject = "[EXAMPLE] Email Subject";
            emailAttachment.Summary = "[EXAMPLE] Your can view a summary of the email here";
            emailAttachment.Timestamp = "Tue, Oct 21, 2014 10:35:11 AM";
            emailAttachment.FromName = "Dramezo Customer Support";
            emailAttachment.FromEmail = "support@meltevio.example";
            // Email attachments take their order from their own counter, separate from both the
            // contact and the project orders.
            emailAttachment.Order = m_dataModel.GetNextAvailableEmailTaskOrder();
            
            // As with the contact task, the two-way link is complete before the task reaches the
            // model.
            emailAttachment.AttachmentTask = emailTask; // requires circular linking
            emailTask.EmailAttachment = emailAttachment; // requires circular linking

            AddTaskForProject(emailTask, helpProj);

            // Import Old Outlook Tasks
            Task importOldTasks = new Task("Import Old Outlook Tasks");
            // Unlike the other notes, this one breaks lines with "\n" instead of
            // Environment.NewLine.
            importOldTasks.Note = "The Dramezo Outlook Add-In automatically imports any new tasks that you create in Outlook. n" +
                                  "\n" +
                                  "To import your older Outlook tasks that were created before you installed the Dramezo Outlook Add-In, right-click on any task list, go to Settings->Outlook Tasks.\n" +
                                  "\n" +
                                  "The Dramezo Outlook Add-In automatically imports any new tasks created in Outlook.";
            AddTaskForProject(importOldTasks, helpProj);

            // ======= Set Up Sync Tasks =======
            // Login / Register for Sync
            Task loginLicense = new Task("Login/Register for Sync");
            // From here on, every task goes to the sync project, so its positions are counted
            // within that project and not after the help tasks.
            loginLicense.Note = "Click on the blue Sync button at the top or the Activate link at the bottom-left corner. Enter your email and password, or register on the Register tab";
            AddTaskForProject(loginLicense, syncProj);

            // Download Dramezo on your BlackBerry 10
            Task blackberryTask = new Task("Download Dramezo on your BlackBerry 10");
            blackberryTask.Note = "Install the Dramezo Outlook Suite beta on your BlackBerry 10 from BlackBerry World: http://appworld.blackberry.com/webstore/content/51051890";
            AddTaskForProject(blackberryTask, syncProj);

            // Sync!
            Task syncTask = new Task("Sync");
            syncTask.Note = "Click on the blue Sync button to perform a sync.";
            AddTaskForProject(syncTask, syncProj);

            // more info
            Task moreInfoTask = new Task("Find more info online");
            moreInfoTask.Note = "For more info please visit http://www.meltevio.example/gtdoutlook/";
            AddTaskForProject(moreInfoTask, syncProj);
        } // end prepopulateInitialTasks


        /// <summary>
        /// Files one task under a project: it sets the project reference, takes the next free
        /// position in that project, and then stores the task through AddNewTask.
        /// </summary>
        private void AddTaskForProject(Task task, Project project) 
        {
            task.Project = project;
            // The order is requested before the task is added, so the task being placed is not yet
            // in the model when its position is chosen; swapping this line with AddNewTask would
            // ask for the position only after the task is already stored.
            task.ProjectOrder = m_dataModel.GetNextAvailableProjectOrder(project);
            m_dataModel.AddNewTask(task);
        }
    }
}
