/*
 * Holds the in-memory model of projects, contexts, tasks, task-context links and contact and email
 * attachments, loads it from the database adapters, and keeps memory, database and the trickle log
 * in step on every change. LoadFromDB must run first, because it creates every adapter and link
 * list that the add, update and delete methods use. Each xxxInDB method writes through its
 * adapter, records a trickle entry unless told not to, and updates the matching in-memory list.
 * The projects and contexts lists are mirrored into display lists that keep a null object at index
 * 0, and ListChanged handlers keep them in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TasksAndProjectsOutlookAddin.Data;
using System.ComponentModel;

using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin
{
    public class DataModel : IOrderProvider
    {
        public static string VERSION = ApplicationProperties.APPLICATION_VERSION;

        /// <summary>
        /// Keys of the property dictionaries taken by CreateNewTask and UpdateTask. Each value is
        /// cast to a fixed type when read, for example PROPNAME_CONTEXTS to List&lt;Context&gt; and
        /// PROPNAME_DATE to DateTime, so a wrong type throws InvalidCastException.
        /// </summary>
        public static string PROPNAME_NAME = "name";
        public static string PROPNAME_STATUS = "status";
        public static string PROPNAME_PROJECT = "project";
        public static string PROPNAME_DATE = "date";
        public static string PROPNAME_NEXTACTION = "next_action";
        public static string PROPNAME_REMINDER = "reminder";
        public static string PROPNAME_NOTES = "notes";
        public static string PROPNAME_CONTEXTS = "contexts";
        public static string PROPNAME_CONTACT = "contact";
        public static string PROPNAME_EMAIL = "email";
        public static string PROPNAME_ENTRY_ID = "entryId";

        /// <summary>
        /// Starts at -1 and counts down, so getNextAvailableId hands out -1, -2, -3 and so on.
        /// </summary>
        private long _nextId = -1;
        /// <summary>
        /// The master task list that the find methods and the GetNextAvailable order methods all
        /// scan.
        /// </summary>
        private MasterBindingList<Task> tasks = new MasterBindingList<Task>();
        public ProjectBindingList projects = new ProjectBindingList();
        /// <summary>
        /// Mirror of projects with Project.GetNullObject() at index 0, so each project sits one
        /// place later here than in projects.
        /// </summary>
        private BindingList<Project> projectsToDisplayBL = new BindingList<Project>();
        public ContextBindingList contexts = new ContextBindingList();
        /// <summary>
        /// Mirror of contexts with the null context at index 0, shifted by one the same way as the
        /// project display list.
        /// </summary>
        public BindingList<Context> contextsToDisplayBL = new BindingList<Context>();

        /// <summary>
        /// Inbox tasks that are not yet in the model; InsertInboxTaskToModel moves a task from here
        /// into tasks.
        /// </summary>
        public MasterBindingList<Task> outlookInboxTasks = new MasterBindingList<Task>();

        /// <summary>
        /// Every loaded or added task-context link. LoadFromDB fills it, so it stays null until
        /// then and the find and add methods that use it fail before loading.
        /// </summary>
        private List<TaskContext> m_taskContexts;
        private List<TaskContactAttachment> m_contactAttachments;
        private List<TaskEmailAttachment> m_emailAttachments;

        /// <summary>
        /// Kept so that resetDataModel can unsubscribe the same delegate instances it subscribed.
        /// </summary>
        private ListChangedEventHandler projectListChangedHandler;
        private ListChangedEventHandler contextListChangedHandler;

        private ProjectsDBAdapter _projectsDBAdapter;
        private ContextsDBAdapter _contextsDBAdapter;
        private TasksDBAdapter _tasksDBAdapter;
        private TaskContextsDBAdapter _taskContextsDBAdapter;
        private TrickleLogDBAdapter _trickleLogDBAdapter;
        private ContactAttachmentsDBAdapter _contactAttachmentsDBAdapter;
        private EmailAttachmentsDBAdapter _emailAttachmentsDBAdapter;
        private SyncPropsDBAdapter m_syncProps;
        private SyncServiceActivator m_syncActivator;

        public List<Task> m_pendingAdds;
        public List<Task> m_pendingUpdates;
        public List<Task> m_pendingDeletes;
        
        public delegate void DataRefreshBeginEventHandler(object sender);
        public event DataRefreshBeginEventHandler DataRefreshBegin;
        public delegate void DataRefreshEndEventHandler(object sender);
        public event DataRefreshEndEventHandler DataRefreshEnd;

        public DataModel()
        {
            initDisplayBindingLists();
        }

        /// <summary>
        /// The null object goes in at index 0 before the handler is attached, so that every later
        /// ItemAdded at index i maps to i + 1 in the display list.
        /// </summary>
        private void initDisplayBindingLists()
        {
            projectsToDisplayBL.Insert(0, Project.GetNullObject());
            projectListChangedHandler = new ListChangedEventHandler(projects_ListChanged);
            projects.ListChanged += projectListChangedHandler;

            contextsToDisplayBL.Insert(0, Context.GetNullObject());
            contextListChangedHandler = new ListChangedEventHandler(contexts_ListChanged);
            contexts.ListChanged += contextListChangedHandler;
        }

        public BindingList<Project> getProjectsBindingList() { return projects; }
        public BindingList<Project> getProjectsToDisplayBindingList() { return projectsToDisplayBL; }
        public BindingList<Context> GetContextsBindingList() { return contexts; }
        public BindingList<Context> getContextsToDisplayBindingList() { return contextsToDisplayBL; }
        public MasterBindingList<Task> getTasksBindingList() { return tasks; }
        public MasterBindingList<Task> InBasketBindingList { get { return outlookInboxTasks; } }

        /// <summary>
        /// LoadFromDB and resetDataModel replace the list behind this property, so callers should
        /// read the property each time rather than hold on to the list.
        /// </summary>
        internal RecentOperationsList RecentOperations { get { return m_recentOperations; } }
        internal SyncServiceActivator SyncActivator { get { return m_syncActivator; } }
        internal SyncPropsDBAdapter SyncPropsDBAdapter { get { return m_syncProps; } }
        private RecentOperationsList m_recentOperations = new RecentOperationsList();

        /// <summary>
        /// Builds the model in dependency order: projects and contexts first, then tasks, then the
        /// links and attachments that refer to them. Loading projects and contexts into their
        /// binding lists also fills the display lists through the ListChanged handlers.
        /// </summary>
        public void LoadFromDB()
        {
            _projectsDBAdapter = new ProjectsDBAdapter();
            List<Project> projectsList = _projectsDBAdapter.getAllProjects();
            loadParsedProjects(projectsList);

            _contextsDBAdapter = new ContextsDBAdapter();
            List<Context> contextsList = _contextsDBAdapter.getAllContexts();
            loadParsedContexts(contextsList);

            _tasksDBAdapter = new TasksDBAdapter();
            List<Task> tasksList = _tasksDBAdapter.GetAllTasks();

            _taskContextsDBAdapter = new TaskContextsDBAdapter();
            m_taskContexts = _taskContextsDBAdapter.GetAll();

            _contactAttachmentsDBAdapter = new ContactAttachmentsDBAdapter();
            m_contactAttachments = _contactAttachmentsDBAdapter.GetAll();

            _emailAttachmentsDBAdapter = new EmailAttachmentsDBAdapter();
            m_emailAttachments = _emailAttachmentsDBAdapter.GetAll();

            _trickleLogDBAdapter = new TrickleLogDBAdapter();

            m_syncProps = new SyncPropsDBAdapter();
            m_syncActivator = new SyncServiceActivator(m_syncProps);

            m_recentOperations = new RecentOperationsList();

            // Id lookups built once, so linking costs one dictionary probe per row. Dictionary.Add
            // throws ArgumentException if two rows share an Id.
            Dictionary<int, Project> projectsDictionary = new Dictionary<int, Project>();
            foreach (Project project in projectsList) projectsDictionary.Add(project.Id, project);

            Dictionary<int, Context> contextsDictionary = new Dictionary<int, Context>();
            foreach (Context context in contextsList) contextsDictionary.Add(context.Id, context);

            Dictionary<int, Task> tasksDictionary = new Dictionary<int, Task>();
            foreach (Task task in tasksList) tasksDictionary.Add(task.Id, task);           

            // Clears tasks before refilling so that a repeated load does not duplicate them.
            tasks.Clear();

            foreach (Task task in tasksList)
            {
                tasks.Add(task);

                // A task whose stored project id is not among the loaded projects is left without
                // a project.
                if (task.RawProjectId != null)
                {
                    if (projectsDictionary.ContainsKey(task.RawProjectId.Value))
                    {
                        task.Project = projectsDictionary[task.RawProjectId.Value];
                    }
                }
            }

            // Walks backwards because DeleteTaskContextInDB removes an orphaned link from
            // m_taskContexts inside the loop; a forward walk would skip the element after each
            // removal.
            for (int i = m_taskContexts.Count - 1; i >= 0; i--)
            {
                TaskContext taskContext = m_taskContexts[i];

                Task task = null;
                Context context = null;
                // A link is orphaned when its task or its context is missing. It is then deleted
                // from the database with a trickle Delete entry.
                if (!tasksDictionary.TryGetValue(taskContext.RawTaskId, out task) ||
                    !contextsDictionary.TryGetValue(taskContext.RawContextId, out context))
                {
                    DeleteTaskContextInDB(taskContext);
                    continue;
                }

                taskContext.Task = task;
                taskContext.Context = context;
                // Because the loop runs backwards, each task receives its links in the reverse of
                // their stored order.
                task.TaskContexts.Add(taskContext);
            }

            // Same backward walk for contact attachments. One with no task is deleted; otherwise
            // the task and attachment point at each other. If two attachments name the same task,
            // the earlier stored one is assigned last and wins.
            for (int i = m_contactAttachments.Count - 1; i >= 0; i--)
            {
                TaskContactAttachment attachment = m_contactAttachments[i];

                Task task = null;
                if (!tasksDictionary.TryGetValue(attachment.RawTaskId, out task))
                {
                    DeleteContactAttachmentInDB(attachment);
                    continue;
                }

                task.ContactAttachment = attachment;
                attachment.AttachmentTask = task;
            }

            // Same handling for email attachments: orphans are deleted, and the earliest stored
            // attachment per task wins.
            for (int i = m_emailAttachments.Count - 1; i >= 0; i--)
            {
                TaskEmailAttachment attachment = m_emailAttachments[i];

                Task task = null;
                if (!tasksDictionary.TryGetValue(attachment.RawTaskId, out task))
                {
                    DeleteEmailAttachmentInDB(attachment);
                    continue;
                }

                task.EmailAttachment = attachment;
                attachment.AttachmentTask = task;
            }
        }

        // disposes all projects and tasks held in memory
        public void Disconnect()
        {
            // Contexts, links and inbox tasks are left untouched.
            DisposeItems();
        }

        #region Event Handlers

        /// <summary>
        /// Keeps the display list one index ahead of projects. An add at index i inserts at i + 1;
        /// for example an add at 0 lands at 1, just after the null object. A deletion at i removes
        /// i + 1. All other change types, including Reset and ItemChanged, are ignored.
        /// </summary>
        private void projects_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                projectsToDisplayBL.Insert(e.NewIndex + 1, projects[e.NewIndex]);
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                projectsToDisplayBL.RemoveAt(e.NewIndex + 1);
            }
        }

        /// <summary>
        /// Same one-ahead mirroring for contexts; any change type other than add and delete is
        /// ignored.
        /// </summary>
        private void contexts_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                contextsToDisplayBL.Insert(e.NewIndex + 1, contexts[e.NewIndex]);
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                contextsToDisplayBL.RemoveAt(e.NewIndex + 1);
            }
        }

        #endregion
        #region Cleanup
        /// <summary>
        /// Disposes each project before clearing the list, so the list can no longer reach a
        /// disposed item. The Reset that Clear raises is not copied, so the display list is
        /// emptied here down to its null object.
        /// </summary>
        private void DisposeProjects()
        {
            foreach (Project project in projects)
            {
                project.Dispose();
            }
            projects.Clear();
            while (projectsToDisplayBL.Count > 1)
            {
                projectsToDisplayBL.RemoveAt(1);
            }
        }

        /// <summary>
        /// Projects go first through DisposeProjects, then each task is disposed and the list
        /// cleared; contexts are not disposed.
        /// </summary>
        public void DisposeItems()
        {
            DisposeProjects();

            foreach (Task task in tasks)
            {
                task.Dispose();
            }
            tasks.Clear();
        }
        #endregion

        /// <summary>
        /// Resets the in-memory data model
        /// </summary>
        private void resetDataModel()
        {
            // disconnect the event handlers
            projects.ListChanged -= projectListChangedHandler;
            // The handlers are removed before the lists are cleared, and initDisplayBindingLists
            // then re-adds them together with a fresh null object in each display list.
            contexts.ListChanged -= contextListChangedHandler;

            projectsToDisplayBL.Clear();
            contextsToDisplayBL.Clear();
            tasks.Clear();
            contexts.Clear();
            projects.Clear();
            outlookInboxTasks.Clear();
            m_recentOperations = new RecentOperationsList();

            // create back a null object in the lists that are shown in the UI
            initDisplayBindingLists();
        }

        /// <summary>
        /// Takes the parsed list of projects and loads them, sorted, into the projects list
        /// </summary>
        /// <param name="parsedProjects"></param>
        private void loadParsedProjects(List<Project> parsedProjects)
        {
            // Sorts a copy with Project's own comparison, so the caller's list keeps its order.
            // Adding one item at a time raises ItemAdded for each, which carries it into the
            // display list.
            projects.Clear();
            List<Project> projectsToLoad = new List<Project>(parsedProjects);
            projectsToLoad.Sort();
            for (int i = 0; i < projectsToLoad.Count; i++)
            {
                projects.Add(projectsToLoad[i]);
            }
        }

        /// <summary>
        /// Takes the parsed list of contexts and loads them, sorted, into the contexts list
        /// </summary>
        /// <param name="parsedContexts"></param>
        private void loadParsedContexts(List<Context> parsedContexts)
        {
            // The sort uses Context.CompareTo, so starred contexts come first and then the rest by
            // name.
            contexts.Clear();
            List<Context> contextsToLoad = new List<Context>(parsedContexts);
            contextsToLoad.Sort();
            for (int i = 0; i < contextsToLoad.Count; i++)
            {
                contexts.Add(contextsToLoad[i]);
            }
        }

        #region Methods

        /// <summary>
        /// Post-decrement: the first call returns -1, the next -2. The counter is per DataModel
        /// instance and restarts for a new one.
        /// </summary>
        public long getNextAvailableId()
        {
            return _nextId--;
        }

        /// <summary>
        /// The AddProjectInDB overload it calls stores the project, inserts it in name order and
        /// logs a trickle Add.
        /// </summary>
        public Project createNewProject(string projectName, string projectNotes)
        {
            Project project = new Project(projectName, projectNotes);
            AddProjectInDB(project);

            return project;
        }

        internal void AddProjectInDB(Project project)
        {
            AddProjectInDB(project, true);
        }

        /// <summary>
        /// Order is database insert, then in-memory insert, then trickle entry; if the insert
        /// throws, the model and log are untouched.
        /// </summary>
        internal void AddProjectInDB(Project project, bool addTrickleEntry)
        {
            _projectsDBAdapter.InsertProject(project);

            insertNewProjectInModel(project);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(project, TrickleUpdate.TrickleOperationType.Add);
            }
        }

        internal void AddContextInDB(Context context)
        {
            AddContextInDB(context, true);
        }

        /// <summary>
        /// Unlike AddProjectInDB, the trickle entry is written before the in-memory insert.
        /// </summary>
        internal void AddContextInDB(Context context, bool addTrickleEntry)
        {
            _contextsDBAdapter.InsertContext(context);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(context, TrickleUpdate.TrickleOperationType.Add);
            }

            insertNewContextInModel(context);
        }


        /// <summary>
        /// Linear insertion before the first project whose name compares greater, otherwise at the
        /// end. Example: with A and C, inserting B stops at index 1, giving A, B, C. Calls
        /// CompareTo on the new name, so it must not be null.
        /// </summary>
        private void insertNewProjectInModel(Project project)
        {
            for (int i = 0; i < projects.Count; ++i)
            {
                if (project.Name.CompareTo(projects[i].Name) < 0)
                {
                    projects.Insert(i, project);
                    return;
                }
            }

            projects.Insert(projects.Count, project);
        }

        public Context createNewContext(string contextName, string note)
        {
            Context context = new Context(contextName, note);
            AddContextInDB(context);

            return context;
        }

        /// <summary>
        /// Orders by name only, without the Star flag that Context.CompareTo also uses. The new
        /// name must not be null.
        /// </summary>
        private void insertNewContextInModel(Context context)
        {
            for (int i = 0; i < contexts.Count; ++i)
            {
                if (context.Name.CompareTo(contexts[i].Name) < 0)
                {
                    contexts.Insert(i, context);
                    return;
                }
            }

            contexts.Insert(contexts.Count, context);
        }     

        /// <summary>
        /// Adds and takes the task out of the inbox list only when it is not already in tasks; a
        /// task already present stays in the inbox list. Nothing is written to the database here.
        /// </summary>
        public void InsertInboxTaskToModel(OutlookInboxTask task)
        {
            if (!tasks.Contains(task))
            {
                tasks.Add(task);
                outlookInboxTasks.Remove(task);
            }
        }
       

        /// <summary>
        /// Deletes the given project, and either deletes its tasks or
        /// removes them from the project
        /// </summary>
        /// <param name="project"></param>
        public void deleteProject(Project project, bool deleteTasks)
        {            
            // The task list is collected up front so that deleting tasks does not change the list
            // being iterated. With deleteTasks false, each task is moved to the null project
            // through UpdateTask, which also logs a trickle Update. The project itself is deleted
            // last.
            List<Task> assignedTasks = getProjectTasks(project);
            
            foreach (Task task in assignedTasks)
            {
                if (deleteTasks)
                {
                    deleteTask(task);
                }
                else
                {
                    Dictionary<string, object> updatedProps = new Dictionary<string, object>();
                    updatedProps.Add(PROPNAME_PROJECT, Project.GetNullObject());
                    UpdateTask(task, updatedProps);
                }
            }

            DeleteProjectInDB(project);            
        }

        public void DeleteProjectInDB(Project project)
        {
            DeleteProjectInDB(project, true);
        }

        /// <summary>
        /// Removing from projects raises ItemDeleted, so the handler also removes the project from
        /// the display list.
        /// </summary>
        public void DeleteProjectInDB(Project project, bool addTrickleEntry)
        {
            _projectsDBAdapter.DeleteProject(project);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(project, TrickleUpdate.TrickleOperationType.Delete);
            }

            projects.Remove(project);
        }


        /// <summary>
        /// Deletes the given context, and either deletes its tasks or
        /// removes the context from them
        /// </summary>
        /// <param name="context"></param>
        public void deleteContext(Context context, bool deleteTasks)
        {           
            // cascade the delete to all tasks assigned to this context                        
            
            List<Task> assignedTasks = getContextTasks(context);

            foreach (Task task in assignedTasks)
            {
                if (deleteTasks)
                {
                    deleteTask(task);
                }
                else
                {
                    // When tasks are kept, only this context's link is removed: from the database
                    // with a trickle Delete, then from the task. The remaining links are re-sorted
                    // and the contexts display string is refreshed.
                    TaskContext taskContext = task.GetTaskContextForContext(context);
                    if (taskContext != null)
                    {
                        DeleteTaskContextInDB(taskContext);
                        task.TaskContexts.Remove(taskContext);
                        task.SortTaskContexts();
                        task.NotifyPropertyChanged(Task.DISPLAY_PROP_CONTEXTS_STRING);
                    }
                }
            }            

            DeleteContextInDB(context, true);
        }

        public void DeleteContextInDB(Context context, bool addTrickleEntry)
        {
            _contextsDBAdapter.DeleteContext(context);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(context, TrickleUpdate.TrickleOperationType.Delete);
            }

            // The ListChanged handler removes the matching display entry.
            contexts.Remove(context);
        }


        /// <summary>
        /// Returns the next available order number for a task being added to this project
        /// </summary>
        /// <returns></returns>
        public int GetNextAvailableProjectOrder(Project project)
        {
            // One more than the highest ProjectOrder among the project's tasks, or 1 if there are
            // none. Gaps left by deleted tasks are not reused; for example orders 1 and 4 give 5.
            int maxOrder = 0;

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];

                if (project.Equals(task.Project))
                {
                    if (maxOrder < task.ProjectOrder)
                    {
                        maxOrder = task.ProjectOrder;
                    }
                }
            }

            return maxOrder + 1;
        }

        /// <summary>
        /// Returns the next available order number for a task being added to this context
        /// </summary>
        /// <returns></returns>
        public int GetNextAvailableContextOrder(Context context)
        {
            // Uses each task's order within this context. The local name tasks hides the field of
            // the same name.
            int maxOrder = 0;

            List<Task> tasks = getContextTasks(context);

            foreach (Task task in tasks)
            {
                int order = task.GetContextOrder(context);
                if (maxOrder < order) maxOrder = order;
            }
        
            return maxOrder + 1;
        }

        /// <summary>
        /// Returns the next available order number for a task added to the abstract list
        /// </summary>
        /// <returns></returns>
        public int GetNextAvailableTaskOrder()
        {
            // Scans every task in the model regardless of project, context or date.
            int maxOrder = 0;

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];

                if (task.TaskOrder > maxOrder)
                {
                    maxOrder = task.TaskOrder;
                }
            }

            return maxOrder + 1;
        }

        /// <summary>
        /// Returns the next available order number for a task added to the date specific list
        /// </summary>
        /// <returns></returns>
        public int GetNextAvailableDateOrder(DateTime date)
        {
            // Only tasks due on the same calendar day count, so orders restart at 1 for each date.
            int maxOrder = 0;

            List<Task> allTasks = getTasksForDate(date);

            foreach (Task task in allTasks)
            {
                if (task.DateOrder > maxOrder)
                {
                    maxOrder = task.DateOrder;
                }
            }

            return maxOrder + 1;
        }

        /// <summary>
        /// Returns the next available order number for a task added to the next actions
        /// </summary>
        /// <returns></returns>
        public int GetNextAvailableNextActionsOrder()
        {
            // Only tasks currently flagged as next actions count, so the order kept by a cleared
            // task is ignored.
            int maxOrder = 0;

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];

                if (task.IsNextAction && task.NextActionsOrder > maxOrder)
                {
                    maxOrder = task.NextActionsOrder;
                }
            }

            return maxOrder + 1;
        }

        /// <summary>
        /// Returns the next available menu order number for a task attached with email
        /// </summary>
        /// <returns></returns>
        public int GetNextAvailableEmailTaskOrder()
        {
            // Highest attachment Order among the tasks GetEmailTasks selects, plus one.
            int maxOrder = 0;

            List<Task> emailTasks = GetEmailTasks();

            foreach (Task task in emailTasks)
            {
                if (task.EmailAttachment.Order > maxOrder)
                {
                    maxOrder = task.EmailAttachment.Order;
                }
            }

            return maxOrder + 1;
        }

        /// <summary>
        /// Returns the next available menu order number for a task attached with contact
        /// </summary>
        /// <returns></returns>
        public int GetNextAvailableContactTaskOrder()
        {
            // Same rule for contact attachments, via GetContactTasks.
            int maxOrder = 0;

            List<Task> contactTasks = GetContactTasks();

            foreach (Task task in contactTasks)
            {
                if (task.ContactAttachment.Order > maxOrder)
                {
                    maxOrder = task.ContactAttachment.Order;
                }
            }

            return maxOrder + 1;
        }

        /// <summary>
        /// Returns the list of tasks due on the given date
        /// </summary>
        /// <returns></returns>
        public List<Task> getTasksForDate(DateTime date)
        {
            // Compares date parts only, so the time of day on either side is ignored.
            List<Task> tasksForDate = new List<Task>();

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];

                if (date.Date.Equals(task.DueDate.Date))
                {
                    tasksForDate.Add(task);
                }
            }
            return tasksForDate;
        }

        /// <summary>
        /// Returns the list of tasks assigned to the project
        /// </summary>
        /// <param name="project"></param>
        /// <returns></returns>
        public List<Task> getProjectTasks(Project project)
        {
            // Equals is called on the given project, so it must not be null.
            List<Task> projectTasks = new List<Task>();

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];

                if (project.Equals(task.Project))
                {
                    projectTasks.Add(task);
                }
            }

            return projectTasks;
        }

        /// <summary>
        /// Returns the list of tasks assigned to the context
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public List<Task> getContextTasks(Context context)
        {
            List<Task> contextTasks = new List<Task>();

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];

                if (task.IsAssignedToContext(context))
                {
                    contextTasks.Add(task);
                }
            }

            return contextTasks;
        }

        /// <summary>
        /// Returns a new list of contexts to display ordered by name
        /// </summary>
        /// <returns></returns>
        public List<Context> getContextsToDisplay()
        {
            // Returns a sorted copy and leaves the contexts binding list in its own order.
            // Context.CompareTo puts starred contexts first, then sorts by name.
            List<Context> contextsToDisplay = new List<Context>(contexts);
            contextsToDisplay.Sort();

            return contextsToDisplay;
        }

        /// <summary>
        /// Returns a new list of projects to display ordered by name
        /// </summary>
        /// <returns></returns>
        public List<Project> getProjectsToDisplay()
        {
            // Returns a sorted copy using Project's comparison; projects itself is not reordered.
            List<Project> projectsToDisplay = new List<Project>(projects);
            projectsToDisplay.Sort();

            return projectsToDisplay;
        }

        /// <summary>
        /// Tasks flagged as next actions, in master list order.
        /// </summary>
        private List<Task> GetNextActionTasks()
        {
            List<Task> nextActionTasks = new List<Task>();
            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];

                if (task.IsNextAction) nextActionTasks.Add(task);
            }

            return nextActionTasks;
        }

        public List<Task> GetTasks()
        {
            // A snapshot, so callers can iterate it while the model changes.
            return new List<Task>(tasks);
        }

        public List<Task> GetEmailTasks()
        {
            List<Task> emailTask = new List<Task>();

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];

                if (task.IsEmailTask) emailTask.Add(task);
            }

            return emailTask;
        }

        public List<Task> GetContactTasks()
        {
            List<Task> contactTasks = new List<Task>();

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];

                if (task.IsContactTask) contactTasks.Add(task);
            }

            return contactTasks;
        }

        public void deleteTask(Task task)
        {
            deleteTask(task, true);
        }

        public void deleteTask(Task task, bool syncNativeTask)
        {
            // Links and attachments are deleted before the task row, each with its own trickle
            // Delete. Each link is removed from the database and m_taskContexts but stays in
            // task.TaskContexts, which is what allows iterating that list here.
            foreach (TaskContext taskContext in task.TaskContexts)
            {
                DeleteTaskContextInDB(taskContext);
            }

            if (task.IsContactTask)
            {
                DeleteContactAttachmentInDB(task.ContactAttachment);
            }

            if (task.IsEmailTask)
            {
                DeleteEmailAttachmentInDB(task.EmailAttachment);
            }         

            DeleteTaskInDB(task, true);
        }

        public void DeleteTaskInDB(Task task, bool addTrickleEntry)
        {
            _tasksDBAdapter.DeleteTask(task);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(task, TrickleUpdate.TrickleOperationType.Delete);
            }

            // The Contains check makes removal a no-op for a task that is not in the model.
            if (tasks.Contains(task)) tasks.Remove(task);
        }
        public bool isTaskItemNewlyAdded(Outlook.TaskItem taskItem)
        {
            // Looks up the item's EntryID among recently recorded additions.
            return m_recentOperations.IsRecentlyAdded(taskItem.EntryID);
        }

        public bool IsTaskItemNewlyUpdated(Outlook.TaskItem taskItem)
        {
            return m_recentOperations.IsRecentlyUpdated(taskItem.EntryID);
        }

        /// <summary>
        /// Returns a Project with name = projectName or null if there isn't any
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns></returns>
        public Project findProjectByName(String projectName)
        {
            // Exact, case-sensitive match; the first match wins if names repeat. Each project's
            // Name must be non-null because Equals is called on it.
            for (int i = 0; i < projects.Count; i++)
            {
                Project project = projects[i];
                if (project.Name.Equals(projectName))
                {
                    return project;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a Project with id = projectId or null if there isn't any
        /// </summary>
        /// <param name="projectId"></param>
        /// <returns></returns>
        public Project findProjectById(long? projectId)
        {
            // A null id returns null at once; otherwise the first project with an equal Id is
            // returned.
            if (projectId == null) return null;

            for (int i = 0; i < projects.Count; i++)
            {
                Project project = projects[i];
                if (project.Id == projectId && projectId != null)
                {
                    return project;
                }
            }
            return null;
        }

        public Project FindProjectByGlobalId(int globalId)
        {
            for (int i = 0; i < projects.Count; i++)
            {
                Project project = projects[i];
                // Linear scan; the first project with a matching GlobalId wins.
                if (project.GlobalId == globalId) 
                {
                    return project;
                }
            }
            return null;
        }

        public Context FindContextByGlobalId(int globalId)
        {
            for (int i = 0; i < contexts.Count; i++)
            {
                Context context = contexts[i];
                if (context.GlobalId == globalId)
                {
                    return context;
                }
            }
            return null;
        }

        public Task FindTaskByGlobalId(int globalId)
        {
            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];
                if (task.GlobalId == globalId)
                {
                    return task;
                }
            }
            return null;
        }

        internal TaskContext FindTaskContextByGlobalId(int globalId)
        {
            // Searches m_taskContexts, so links already removed by DeleteTaskContextInDB are not
            // found.
            for (int i = 0; i < m_taskContexts.Count; i++)
            {
                TaskContext taskContext = m_taskContexts[i];
                if (taskContext.GlobalId == globalId)
                {
                    return taskContext;
                }
            }
            return null;
        }

        internal TaskContactAttachment FindContactAttachmentByGlobalId(int globalId)
        {
            for (int i = 0; i < m_contactAttachments.Count; i++)
            {
                TaskContactAttachment attachment = m_contactAttachments[i];
                if (attachment.GlobalId == globalId)
                {
                    return attachment;
                }
            }
            return null;
        }

        internal TaskEmailAttachment FindEmailAttachmentByGlobalId(int globalId)
        {
            for (int i = 0; i < m_emailAttachments.Count; i++)
            {
                TaskEmailAttachment attachment = m_emailAttachments[i];
                if (attachment.GlobalId == globalId)
                {
                    return attachment;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns a Context with name = contextName or null if there isn't any
        /// </summary>
        /// <param name="contextName"></param>
        /// <returns></returns>
        public Context findContextByName(String contextName)
        {
            for (int i = 0; i < contexts.Count; i++)
            {
                Context context = contexts[i];
                // Case-sensitive exact match; Name must be non-null on every context.
                if (context.Name.Equals(contextName))
                {
                    return context;
                }
            }
            return null;
        }

        public Task findTaskById(long? id)
        {
            if (id == null) return null;

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];
                if (task.Id == id && id != null)
                {
                    return task;
                }
            }
            return null;
        }

        private Task FindTaskByEntryId(string entryId)
        {
            // A null or empty entry id returns null, so tasks without an entry id are never
            // matched.
            if (string.IsNullOrEmpty(entryId)) return null;

            for (int i = 0; i < tasks.Count; i++)
            {
                Task task = tasks[i];
                if (task.EntryId == entryId)
                {
                    return task;
                }
            }
            return null;
        }

        public Context findContextById(long? id)
        {
            if (id == null) return null;

            for (int i = 0; i < contexts.Count; i++)
            {
                Context context = contexts[i];
                if (context.Id == id && id != null)
                {
                    return context;
                }
            }
            return null;
        }

        public TaskContext findTaskContextById(int id)
        {
            // Searches the link list by its local Id; null is returned if nothing matches.
            for (int i = 0; i < m_taskContexts.Count; i++)
            {
                TaskContext taskContext = m_taskContexts[i];
                if (taskContext.Id == id)
                {
                    return taskContext;
                }
            }
            return null;
        }

        internal TaskContactAttachment findContactAttachmentById(int id)
        {
            for (int i = 0; i < m_contactAttachments.Count; i++)
            {
                TaskContactAttachment attachment = m_contactAttachments[i];
                if (m_contactAttachments[i].Id == id)
                {
                    return attachment;
                }
            }
            return null;
        }

        internal TaskEmailAttachment findEmailAttachmentById(int id)
        {
            for (int i = 0; i < m_emailAttachments.Count; i++)
            {
                TaskEmailAttachment attachment = m_emailAttachments[i];
                if (m_emailAttachments[i].Id == id)
                {
                    return attachment;
                }
            }
            return null;
        }

        public void UpdateProjectInDB(Project project)
        {
            UpdateProjectInDB(project, true);
        }

        /// <summary>
        /// Writes only to the database and the trickle log. A renamed project is not moved within
        /// projects or the display list.
        /// </summary>
        public void UpdateProjectInDB(Project project, bool addTrickleEntry)
        {
            _projectsDBAdapter.UpdateProject(project);
            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(project, TrickleUpdate.TrickleOperationType.Update);
            }
        }

        internal void UpdateContextInDB(Context context)
        {
            UpdateContextInDB(context, true);
        }

        internal void UpdateContextInDB(Context context, bool addTrickleEntry)
        {
            // Only database and trickle log; the context keeps its place in the lists.
            _contextsDBAdapter.UpdateContext(context);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(context, TrickleUpdate.TrickleOperationType.Update);
            }
        }

        internal void ToggleTaskCompleted(Task task) 
        {
            Dictionary<string, object> updatedProps = new Dictionary<string, object>();
            // Chooses the opposite of the current Completed state and goes through UpdateTask, so
            // the UI notification and database write happen together.
            updatedProps.Add(PROPNAME_STATUS, task.Completed ? TaskStatus.NotCompleted : TaskStatus.Completed);
            UpdateTask(task, updatedProps); 
        }

        internal void ToggleNextAction(Task task)
        {
            Dictionary<string, object> updatedProps = new Dictionary<string, object>();
            // Passes the inverted flag to UpdateTask, which assigns a fresh NextActionsOrder when
            // the flag turns on.
            updatedProps.Add(PROPNAME_NEXTACTION, !task.IsNextAction);
            UpdateTask(task, updatedProps);
        }

        #region Task CRUD methods

        public Task CreateNewTask(Dictionary<string, object> taskProps)
        {
            return CreateNewTask(taskProps, true);
        }
        /// <summary>
        /// Fills in the task in memory before it is added, so each order it computes does not count
        /// the new task itself. PROPNAME_NAME is required; reading it throws KeyNotFoundException
        /// if absent. Every other key is optional.
        /// </summary>
        public Task CreateNewTask(Dictionary<string, object> taskProps, bool addNativeTask)
        {
            Task task = new Task();

            task.Name = (string)taskProps[PROPNAME_NAME];
            // The in-basket order, so a new task takes the next place in the In-Basket.
            task.TaskOrder = GetNextAvailableTaskOrder();
            if (taskProps.ContainsKey(PROPNAME_NOTES)) task.Note = (string)taskProps[PROPNAME_NOTES];
            if (taskProps.ContainsKey(PROPNAME_STATUS)) task.Status = (TaskStatus)taskProps[PROPNAME_STATUS];                

            if (taskProps.ContainsKey(PROPNAME_PROJECT))
            {
                Project project = (Project)taskProps[PROPNAME_PROJECT];
                // The null project is skipped, leaving the task with no project and no
                // ProjectOrder.
                if (!Project.GetNullObject().Equals(project))
                {
                    task.Project = project;
                    task.ProjectOrder = GetNextAvailableProjectOrder(project);
                }
            }            

            if (taskProps.ContainsKey(PROPNAME_CONTEXTS))
            {
                List<Context> contextsList = (List<Context>)taskProps[PROPNAME_CONTEXTS];

                foreach (Context context in contextsList)
                {
                    // Each context gets its own next order, one past the highest order already
                    // used in that context.
                    task.AddContext(context, GetNextAvailableContextOrder(context));
                }
            }

            #region Next Actions and Date
            if (taskProps.ContainsKey(PROPNAME_NEXTACTION))
            {
                bool isNextAction = (bool)taskProps[PROPNAME_NEXTACTION];
                task.IsNextAction = isNextAction;
                // NextActionsOrder is set only when the flag is true.
                if (task.IsNextAction) task.NextActionsOrder = GetNextAvailableNextActionsOrder();
            }

            if (taskProps.ContainsKey(PROPNAME_DATE))
            {
                DateTime date = (DateTime)taskProps[PROPNAME_DATE];
                // DATE_NONE means no date, so neither DueDate nor DateOrder is set.
                if (!Task.DATE_NONE.Equals(date))
                {
                    task.DueDate = date;
                    task.DateOrder = GetNextAvailableDateOrder(date);
                }
            }

            if (taskProps.ContainsKey(PROPNAME_REMINDER))
            {
                DateTime reminderDate = (DateTime)taskProps[PROPNAME_REMINDER];
                if (!Task.DATE_NONE.Equals(reminderDate))
                {
                    task.Reminder = reminderDate;
                }
            }
            #endregion

            #region Contact & Email Attachments

            if (taskProps.ContainsKey(PROPNAME_CONTACT))
            {
                // The as cast turns a value of another type into null, which is ignored instead of
                // throwing.
                TaskContactAttachment attachment = taskProps[PROPNAME_CONTACT] as TaskContactAttachment;
                if (attachment != null)
                {
                    attachment.Order = GetNextAvailableContactTaskOrder();
                    attachment.AttachmentTask = task;
                    task.ContactAttachment = attachment;
                }
            }

            if (taskProps.ContainsKey(PROPNAME_EMAIL))
            {
                TaskEmailAttachment attachment = taskProps[PROPNAME_EMAIL] as TaskEmailAttachment;
                if (attachment != null)
                {
                    attachment.Order = GetNextAvailableEmailTaskOrder();
                    attachment.AttachmentTask = task;
                    task.EmailAttachment = attachment;
                }
            }

            if (taskProps.ContainsKey(PROPNAME_ENTRY_ID))
            {
                task.EntryId = (string)taskProps[PROPNAME_ENTRY_ID];
            }

            #endregion

            // AddNewTask writes the task, then its links and attachments.
            AddNewTask(task);

            return task;
        }

        /// <summary>
        /// A null task is ignored. The task row is written first, then each link, then any contact
        /// or email attachment, each with a trickle Add.
        /// </summary>
        public void AddNewTask(Task task)
        {
            if (task == null) return;

            AddTaskInDB(task);

            foreach (TaskContext taskContext in task.TaskContexts)
            {
                AddTaskContextInDB(taskContext);
            }

            if (task.IsContactTask)
            {
                AddContactAttachmentInDB(task.ContactAttachment);
            }

            if (task.IsEmailTask)
            {
                AddEmailAttachmentInDB(task.EmailAttachment);
            }
        }

        internal void AddTaskInDB(Task task)
        {
            AddTaskInDB(task, true);
        }

        internal void AddTaskInDB(Task task, bool addTrickleEntry)
        {
            // The model list is updated before the database insert.
            tasks.Add(task);

            _tasksDBAdapter.InsertTask(task);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(task, TrickleUpdate.TrickleOperationType.Add);
            }
        }

        public void UpdateTask(Task task, Dictionary<string, object> updatedProps)
        {
            UpdateTask(task, updatedProps, true);
        }

        /// <summary>
        /// Applies only the keys present in updatedProps, in a fixed order, then writes the task
        /// once with a trickle Update. Links added or removed along the way get their own trickle
        /// entries.
        /// </summary>
        public void UpdateTask(Task task, Dictionary<string, object> updatedProps, bool updateNativeTask)
        {
            if (updatedProps.ContainsKey(PROPNAME_NAME))
            {
                task.Name = (string)updatedProps[PROPNAME_NAME];
                task.NotifyPropertyChanged(Task.UIPROP_DISPLAY_NAME);
            }

            if (updatedProps.ContainsKey(PROPNAME_NOTES)) task.Note = (string)updatedProps[PROPNAME_NOTES];

            if (updatedProps.ContainsKey(PROPNAME_STATUS))
            {
                task.Status = (TaskStatus)updatedProps[PROPNAME_STATUS];
                task.NotifyPropertyChanged(Task.UIPROP_COMPLETED);
            }

            if (updatedProps.ContainsKey(PROPNAME_PROJECT))
            {
                Project project = (Project)updatedProps[PROPNAME_PROJECT];
                Project initProject = task.Project;
                // A null value means the null project. ProjectOrder changes only when the task
                // moves to a different real project; staying in place or clearing the project
                // keeps the old value.
                if (project == null) project = Project.GetNullObject();
                int newIndex = GetNextAvailableProjectOrder(project);
                task.UpdateProject(project);
                if (!Project.GetNullObject().Equals(project) && !project.Equals(initProject))
                {
                    task.ProjectOrder = newIndex;
                }
            }

            if (updatedProps.ContainsKey(PROPNAME_CONTEXTS))
            {
                List<Context> newContextList = (List<Context>)updatedProps[PROPNAME_CONTEXTS];
                {
                    // A scratch Task holds the wanted contexts so IsAssignedToContext can test
                    // membership in that set. Example: current Home and Work, new Work and Phone.
                    // Phone is added with the next order in Phone, the Home link is removed, and
                    // Work keeps its order.
                    Task newContextsTask = new Task();
                    foreach (Context context in newContextList)
                    {
                        newContextsTask.AddContext(context, 1);
                    }

                    List<Context> toBeAdded = new List<Context>();
                    List<TaskContext> toBeRemoved = new List<TaskContext>();
                    foreach (Context context in newContextList)
                    {
                        if (!task.IsAssignedToContext(context)) toBeAdded.Add(context);
                    }
                    // Removals are collected first and applied later, since TaskContexts cannot be
                    // changed while it is being enumerated.
                    foreach (TaskContext taskContext in task.TaskContexts)
                    {
                        if (!newContextsTask.IsAssignedToContext(taskContext.Context)) toBeRemoved.Add(taskContext);
                    }

                    foreach (Context context in toBeAdded)
                    {
                        // The order is computed before the link is added, so it is one past the
                        // highest order already in that context.
                        TaskContext taskContext = new TaskContext(task, context, GetNextAvailableContextOrder(context));
                        task.TaskContexts.Add(taskContext);
                        AddTaskContextInDB(taskContext);
                    }

                    foreach (TaskContext taskContext in toBeRemoved)
                    {
                        task.TaskContexts.Remove(taskContext);
                        DeleteTaskContextInDB(taskContext);
                    }

                    task.SortTaskContexts();
                }
            }

            if (updatedProps.ContainsKey(PROPNAME_NEXTACTION))
            {
                bool newIsNextAction = (bool)updatedProps[PROPNAME_NEXTACTION];
                // Acts only on a real change. Turning the flag on assigns a fresh NextActionsOrder
                // before toggling; turning it off keeps the old order.
                if (newIsNextAction != task.IsNextAction)
                {
                    if (newIsNextAction)
                    {
                        task.NextActionsOrder = GetNextAvailableNextActionsOrder();
                    }

                    task.ToggleNextAction();
                }
            }

            if (updatedProps.ContainsKey(PROPNAME_DATE))
            {
                DateTime newDate = (DateTime)updatedProps[PROPNAME_DATE];
                DateTime initDate = task.DueDate;
                // DateOrder is reassigned only for a real date that differs from the current one;
                // clearing to DATE_NONE or setting the same date keeps it.
                if (!Task.DATE_NONE.Equals(newDate) && !newDate.Equals(initDate))
                {
                    task.DateOrder = GetNextAvailableDateOrder(newDate);
                }
                task.updateTaskDate(newDate);
            }

            if (updatedProps.ContainsKey(PROPNAME_REMINDER))
            {
                DateTime newReminder = (DateTime)updatedProps[PROPNAME_REMINDER];
                // Stored as given, so DATE_NONE is written as well, whereas CreateNewTask skips
                // it.
                task.Reminder = newReminder;
            }

            UpdateTaskInDB(task);
        }

        public void UpdateTaskInDB(Task task)
        {
            UpdateTaskInDB(task, true);
        }

        public void UpdateTaskInDB(Task task, bool addTrickleEntry)
        {
            _tasksDBAdapter.UpdateTask(task);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(task, TrickleUpdate.TrickleOperationType.Update);
            }
        }

        #endregion

        internal void AddTaskContextInDB(TaskContext taskContext)
        {
            AddTaskContextInDB(taskContext, true);
        }

        /// <summary>
        /// Database insert, then the in-memory link list, then the optional trickle entry.
        /// </summary>
        internal void AddTaskContextInDB(TaskContext taskContext, bool addTrickleEntry)
        {
            _taskContextsDBAdapter.Insert(taskContext);
            m_taskContexts.Add(taskContext);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(taskContext, TrickleUpdate.TrickleOperationType.Add);
            }
        }

        internal void UpdateTaskContextInDB(TaskContext taskContext)
        {
            // Writes only to the database; no trickle entry is logged for link updates.
            _taskContextsDBAdapter.Update(taskContext);
        }

        internal void DeleteTaskContextInDB(TaskContext taskContext)
        {
            DeleteTaskContextInDB(taskContext, true);
        }

        internal void DeleteTaskContextInDB(TaskContext taskContext, bool addTrickleEntry)
        {
            // Database delete, then removal from m_taskContexts; the link stays in its task's
            // TaskContexts unless the caller removes it.
            _taskContextsDBAdapter.Delete(taskContext);
            m_taskContexts.Remove(taskContext);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(taskContext, TrickleUpdate.TrickleOperationType.Delete);
            }
        }

        internal void AddContactAttachmentInDB(TaskContactAttachment taskContactAttachment)
        {
            AddContactAttachmentInDB(taskContactAttachment, true);
        }

        /// <summary>
        /// Database insert, then the in-memory list, then the optional trickle Add.
        /// </summary>
        internal void AddContactAttachmentInDB(TaskContactAttachment taskContactAttachment, bool addTrickleEntry)
        {
            _contactAttachmentsDBAdapter.Insert(taskContactAttachment);
            m_contactAttachments.Add(taskContactAttachment);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(taskContactAttachment, TrickleUpdate.TrickleOperationType.Add);
            }
        }

        internal void DeleteContactAttachmentInDB(TaskContactAttachment contactAttachment)
        {
            DeleteContactAttachmentInDB(contactAttachment, true);
        }

        /// <summary>
        /// Database delete, then the in-memory list; the task's ContactAttachment reference is not
        /// cleared here.
        /// </summary>
        internal void DeleteContactAttachmentInDB(TaskContactAttachment contactAttachment, bool addTrickleEntry)
        {
            _contactAttachmentsDBAdapter.Delete(contactAttachment);
            m_contactAttachments.Remove(contactAttachment);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(contactAttachment, TrickleUpdate.TrickleOperationType.Delete);
            }
        }

        public void AddEmailAttachmentInDB(TaskEmailAttachment taskEmailAttachment)
        {
            AddEmailAttachmentInDB(taskEmailAttachment, true);
        }

        /// <summary>
        /// Database insert, then the in-memory list, then the optional trickle Add.
        /// </summary>
        public void AddEmailAttachmentInDB(TaskEmailAttachment taskEmailAttachment, bool addTrickleEntry)
        {
            _emailAttachmentsDBAdapter.Insert(taskEmailAttachment);
            m_emailAttachments.Add(taskEmailAttachment);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(taskEmailAttachment, TrickleUpdate.TrickleOperationType.Add);
            }
        }
        internal void DeleteEmailAttachmentInDB(TaskEmailAttachment emailAttachment)
        {
            DeleteEmailAttachmentInDB(emailAttachment, true);
        }
        /// <summary>
        /// Database delete, then the in-memory list; the task's EmailAttachment reference is not
        /// cleared here.
        /// </summary>
        internal void DeleteEmailAttachmentInDB(TaskEmailAttachment emailAttachment, bool addTrickleEntry)
        {
            _emailAttachmentsDBAdapter.Delete(emailAttachment);
            m_emailAttachments.Remove(emailAttachment);

            if (addTrickleEntry)
            {
                _trickleLogDBAdapter.addTrickleEntry(emailAttachment, TrickleUpdate.TrickleOperationType.Delete);
            }
        }

       

        internal TrickleLogDBAdapter GetTrickleLogDBAdapter()
        {
            return _trickleLogDBAdapter;
        }

        internal EmailAttachmentsDBAdapter GetEmailAttachmentsDBAdapter()
        {
            return _emailAttachmentsDBAdapter;
        }

        internal ContactAttachmentsDBAdapter GetContactAttachmentsDBAdapter()
        {
            return _contactAttachmentsDBAdapter;
        }
        #endregion Methods
    }
}
