/*
 * Extends a BindingList of ComponentListItem so each item's ID always equals its index, and
 * re-raises each item's PropertyChanged and MouseClick as this list's PropertyChanged and Click
 * events. Add hooks the item's events and then renumbers. RemoveAt, Remove and Clear unhook items
 * and take them out of Parent's Controls; RemoveAt and Remove then renumber. Add does not put the
 * item into Parent's Controls. These methods hide the base members with new, so they run only when
 * called through a ComponentListItemList reference.
 */
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace IxlaVia.Controls.ComponentList
{
	internal class ComponentListItemList : BindingList<ComponentListItem>
	{
		/// <summary>
		/// May be null; every removal uses ?. so detaching from Controls is then skipped.
		/// </summary>
		private ComponentList Parent;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EventHandler PropertyChangedEvent;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private ComponentListItemEventHandler ClickEvent;

		private const string cProjectName = "IxlaVia.Controls.ComponentList";

		private const string cClassName = "ComponentListItemList";

		private const string cTitle = "MELNOLIO-EVRATIX";

		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler PropertyChanged
		{
			add
			{
				// Lock-free subscribe: combines the handler with the current delegate and retries
				// if another thread replaced the field between the read and the CompareExchange.
				EventHandler eventHandler = PropertyChangedEvent;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref PropertyChangedEvent, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = PropertyChangedEvent;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange(ref PropertyChangedEvent, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		[ReadOnly(false)]
		[Browsable(true)]
		public event ComponentListItemEventHandler Click
		{
			add
			{
				// Same compare-and-retry pattern as PropertyChanged, applied to the Click
				// delegate.
				ComponentListItemEventHandler componentListItemEventHandler = ClickEvent;
				ComponentListItemEventHandler componentListItemEventHandler2;
				do
				{
					componentListItemEventHandler2 = componentListItemEventHandler;
					ComponentListItemEventHandler value2 = (ComponentListItemEventHandler)Delegate.Combine(componentListItemEventHandler2, value);
					componentListItemEventHandler = Interlocked.CompareExchange(ref ClickEvent, value2, componentListItemEventHandler2);
				}
				while ((object)componentListItemEventHandler != componentListItemEventHandler2);
			}
			remove
			{
				ComponentListItemEventHandler componentListItemEventHandler = ClickEvent;
				ComponentListItemEventHandler componentListItemEventHandler2;
				do
				{
					componentListItemEventHandler2 = componentListItemEventHandler;
					ComponentListItemEventHandler value2 = (ComponentListItemEventHandler)Delegate.Remove(componentListItemEventHandler2, value);
					componentListItemEventHandler = Interlocked.CompareExchange(ref ClickEvent, value2, componentListItemEventHandler2);
				}
				while ((object)componentListItemEventHandler != componentListItemEventHandler2);
			}
		}

		public ComponentListItemList(ComponentList Parent)
		{
			this.Parent = null;
			try
			{
				this.Parent = Parent;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "IxlaVia.Controls.ComponentList", "ComponentListItemList", ErrorF.GetCalledMethod("ComponentListItemList", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void SyncID()
		{
			try
			{
				// An empty list gives num = -1, so the loop does not run. Example: after removing
				// index 1 from IDs 0,1,2, the remaining items hold 0,2 and are renumbered to 0,1.
				int num = checked(base.Items.Count - 1);
				for (int i = 0; i <= num; i = checked(i + 1))
				{
					base.Items[i].ID = i;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, "IxlaVia.Controls.ComponentList", "ComponentListItemList", ErrorF.GetCalledMethod("ComponentListItemList", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void Item_PropertyChanged(object sender, EventArgs e)
		{
			try
			{
				// Passes the original item on as sender, so subscribers can tell which item
				// changed.
				PropertyChangedEvent?.Invoke(RuntimeHelpers.GetObjectValue(sender), e);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, "IxlaVia.Controls.ComponentList", "ComponentListItemList", ErrorF.GetCalledMethod("ComponentListItemList", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void Item_Click(object sender, MouseEventArgs e)
		{
			try
			{
				// Raises Click only when the sender is a ComponentListItem, passing its ID
				// converted to a string together with the original mouse arguments.
				ComponentListItem componentListItem = sender as ComponentListItem;
				if (componentListItem != null)
				{
					ClickEvent?.Invoke(RuntimeHelpers.GetObjectValue(sender), new ComponentListItemEventArgs(Conversions.ToString(componentListItem.ID)), e);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, "IxlaVia.Controls.ComponentList", "ComponentListItemList", ErrorF.GetCalledMethod("ComponentListItemList", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		public new void Add(ComponentListItem Item)
		{
			try
			{
				// Unsubscribing before subscribing leaves exactly one handler per event even if
				// the same item is added more than once.
				base.Add(Item);
				Item.PropertyChanged -= Item_PropertyChanged;
				Item.PropertyChanged += Item_PropertyChanged;
				Item.MouseClick -= Item_Click;
				Item.MouseClick += Item_Click;
				// Renumbers so the new item's ID matches its index at the end of the list.
				SyncID();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "IxlaVia.Controls.ComponentList", "ComponentListItemList", ErrorF.GetCalledMethod("ComponentListItemList", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		public new void RemoveAt(int intIndex)
		{
			try
			{
				// Unhooking and detaching happen before base.RemoveAt, because afterwards intIndex
				// no longer refers to this item. An invalid index throws here, before anything
				// changes, and the error goes to MessageTyp.Console.
				base.Items[intIndex].PropertyChanged -= Item_PropertyChanged;
				base.Items[intIndex].MouseClick -= Item_Click;
				Parent?.Controls.Remove(base.Items[intIndex]);
				base.RemoveAt(intIndex);
				SyncID();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, "IxlaVia.Controls.ComponentList", "ComponentListItemList", ErrorF.GetCalledMethod("ComponentListItemList", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		public new void Remove(ComponentListItem Item)
		{
			try
			{
				// If the item is not in the list, base.Remove changes nothing, but the item is
				// still unhooked and removed from Parent's Controls.
				base.Remove(Item);
				Item.PropertyChanged -= Item_PropertyChanged;
				Item.MouseClick -= Item_Click;
				Parent?.Controls.Remove(Item);
				SyncID();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "IxlaVia.Controls.ComponentList", "ComponentListItemList", ErrorF.GetCalledMethod("ComponentListItemList", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		public new void Clear()
		{
			try
			{
				// Each item is unhooked and detached while it can still be reached through Items,
				// before base.Clear empties the list. No renumbering is needed afterwards, since
				// the list is empty.
				int num = checked(base.Items.Count - 1);
				for (int i = 0; i <= num; i = checked(i + 1))
				{
					base.Items[i].PropertyChanged -= Item_PropertyChanged;
					base.Items[i].MouseClick -= Item_Click;
					Parent?.Controls.Remove(base.Items[i]);
				}
				base.Clear();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "IxlaVia.Controls.ComponentList", "ComponentListItemList", ErrorF.GetCalledMethod("ComponentListItemList", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
	}
}
