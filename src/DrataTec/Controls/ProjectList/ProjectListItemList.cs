/*
 * Keeps the items of a project list in a BindingList and forwards each item's PropertyChanged to
 * one list-level PropertyChanged event, passing the item as sender. Add subscribes the list to an
 * item's event after inserting it. RemoveAt, Remove and Clear unsubscribe before removing and then
 * ask the owning ProjectList, if there is one, to repaint through Invalidate. These members hide
 * the BindingList ones rather than override them, so the subscription bookkeeping runs only when
 * they are called through a ProjectListItemList reference. Each public operation catches its own
 * exceptions and reports them through ErrorF.Show instead of throwing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;
namespace DrataTec.Controls.ProjectList
{
    class ProjectListItemList : BindingList<ProjectListItem>
    {
        /// <summary>
        /// This is the owning control and may be null, in which case removals skip the Invalidate
        /// call.
        /// </summary>
        private ProjectList _Parent;
        private const string cProjectName = "DrataTec.Controls.ProjectList";
        private const string cClassName = "ProjectListItemList";
        private const string cTitle = "Fabrikam-EVRATIX";

        /// <summary>
        /// Bestimmt die übergeordnete Klasse.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Entwurf")]
        [Description("Bestimmt die übergeordnete Klasse.")]
        public ProjectList Parent
        {
            get
            {
                return _Parent;
            }
            set
            {
                _Parent = value;
            }
        }

        //PropertyChanged-Event
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;
        /// <summary>
        /// Collects PropertyChanged from every item added through Add, with the changed item as
        /// sender.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler PropertyChanged
        {
            add
            {
                // This is the same compare-and-swap loop as on ProjectListItem: it retries until
                // the field still holds the snapshot that the new delegate was built from.
                EventHandler handler = PropertyChangedEvent;
                EventHandler tempHandler;
                do
                {
                    tempHandler = handler;
                    EventHandler combinedHandler = (EventHandler)System.Delegate.Combine(tempHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, combinedHandler, tempHandler);
                }
                while ((object)handler != (object)tempHandler);
            }
            remove
            {
                EventHandler handler = PropertyChangedEvent;
                EventHandler tempHandler;
                do
                {
                    tempHandler = handler;
                    EventHandler combinedHandler = (EventHandler)System.Delegate.Remove(tempHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, combinedHandler, tempHandler);
                }
                while ((object)handler != (object)tempHandler);
            }
        }

        /// <summary>
        /// Instanzieren der Klasse DrataTec.Controls.ProjectList.ProjectListItemList mit übergeordneter Benutzeroberfläche
        /// </summary>
        /// <param name="Parent">Übergeordnete Schaltfläche.</param>
        public ProjectListItemList(ProjectList Parent)
        {
            // Parent may be null; nothing here checks it.
            try
            {
                this.Parent = Parent;
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Duplizieren der aktuellen Liste.
        /// </summary>
        public ProjectListItemList Clone()
        {
            ProjectListItemList NewList;
            try
            {
                // The copy shares the same Parent and the same item objects, not copies of them.
                // Each item goes through the hiding Add, so afterwards both lists forward that
                // item's PropertyChanged.
                NewList = new ProjectListItemList(Parent);
                if (NewList is object)
                {
                    // The subtraction is checked for overflow. With Count 0, loopTo is -1 and the
                    // loop body never runs, giving an empty copy; with Count 3, i runs 0, 1 and 2.
                    var loopTo = checked(Count - 1);
                    for (int i = 0; i <= loopTo; i++)
                        NewList.Add(this[i]);
                }

                return NewList;
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, cTitle);
                ProjectData.ClearProjectError();
            }

            // This line is reached only after an exception has been reported, and callers then get
            // null.
            return null;
        }

        /// <summary>
        /// Leitet das Ereignis "PropertyChanged" eines Elementes weiter.
        /// </summary>
        private void Item_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                // The original sender (the item) and args are passed on so list listeners can tell
                // which item changed. Errors here go to the debug console rather than a message
                // box.
                if (PropertyChangedEvent is object)
                    PropertyChangedEvent(sender, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Hinzufügt einen neuen DrataTec.Controls.ProjectList.ProjectListItem
        /// </summary>
        /// <param name="Item">DrataTec.Controls.ProjectList.ProjectListItem</param>
        public new void Add(ProjectListItem Item)
        {
            try
            {
                // The item is inserted before subscribing, so a null item passes base.Add and then
                // throws at the subscription, which the catch reports. Adding the same item twice
                // subscribes twice, so its changes are then forwarded twice.
                base.Add(Item);
                Item.PropertyChanged += Item_PropertyChanged;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Entfernt den DrataTec.Controls.ProjectList.ProjectListItem an der angegebenen Position
        /// </summary>
        /// <param name="intIndex">Position des Elementes</param>
        public new void RemoveAt(int intIndex)
        {
            try
            {
                // The handler is detached before the removal because afterwards the index points
                // at the next item or is out of range. An invalid index throws on this line,
                // before base.RemoveAt runs, and is reported.
                this[intIndex].PropertyChanged -= Item_PropertyChanged;
                base.RemoveAt(intIndex);
                if (Parent is object)
                    Parent.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Entfernt den angegebenen DrataTec.Controls.ProjectList.ProjectListItem
        /// </summary>
        /// <param name="Item">DrataTec.Controls.ProjectList.ProjectListItem</param>
        public new void Remove(ProjectListItem Item)
        {
            try
            {
                // Detaching first does no harm when the item is not in the list: Delegate.Remove
                // leaves the handler list unchanged, base.Remove just returns false, and
                // Invalidate is still called.
                Item.PropertyChanged -= Item_PropertyChanged;
                base.Remove(Item);
                if (Parent is object)
                    Parent.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Entfernt alle Elemente der DrataTec.Controls.ProjectList.ProjectListItemList
        /// </summary>
        public new void Clear()
        {
            try
            {
                // Every item is detached before base.Clear, because afterwards the list can no
                // longer reach the items. With Count 0, loopTo is -1 and nothing is detached.
                var loopTo = checked(Count - 1);
                for (int i = 0; i <= loopTo; i++)
                    this[i].PropertyChanged -= Item_PropertyChanged;
                base.Clear();
                if (Parent is object)
                    Parent.Invalidate();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
