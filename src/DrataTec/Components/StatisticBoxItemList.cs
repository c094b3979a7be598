/*
 * Keeps an ordered list of chart entries and relays each entry's PropertyChanged as the list's own
 * PropertyChanged. The hiding Add, Remove and RemoveAt methods attach or detach the relay handler
 * and then renumber every item so its ID equals its index. Clear detaches all handlers before
 * emptying the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Components
{
    /// <summary>
    /// These methods hide rather than override the base members, so calls made through a
    /// BindingList&lt;StatisticBoxItem&gt; or IList reference skip the handler wiring and
    /// renumbering.
    /// </summary>
    internal class StatisticBoxItemList: BindingList<StatisticBoxItem>
    {
        #region "Constructor"

        public StatisticBoxItemList()
        {
        }

        #endregion

        #region "Events"

        [ReadOnly(false), Browsable(true)]
        public event EventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }

        #endregion

        #region "Functions"

        /// <summary>
        /// Example: after adding a third item, the IDs become 0, 1 and 2; each ID assignment raises
        /// that item's PropertyChanged, so the list's PropertyChanged fires three times.
        /// </summary>
        private void SyncID()
        {
	        try 
	        {
		         for (int I = 0; I <= Items.Count - 1; I++)
		        {
			        Items[I].ID = I;
		        }
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        private void Item_PropertyChanged(object sender, EventArgs e)
        {
	        try 
	        {
		         if (PropertyChangedEvent != null) PropertyChangedEvent(RuntimeHelpers.GetObjectValue(sender), e);
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        new public void Add(StatisticBoxItem Item)
        {
	        try 
	        {
		         base.Add(Item);
		        // Unsubscribing before subscribing keeps at most one relay subscription per item,
		        // even when the same item is added twice.
		        Item.PropertyChanged -= Item_PropertyChanged;
		        Item.PropertyChanged += Item_PropertyChanged;
		        SyncID();
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        new public void RemoveAt(int intIndex)
        {
	        try 
	        {
		        // The item is read before removal because afterwards the index points to the next
		        // item; an invalid index throws here and is shown in a message box, and nothing is
		        // removed.
		        StatisticBoxItem RemovedItem = Items[intIndex];
		         base.RemoveAt(intIndex);
		        RemovedItem.PropertyChanged -= Item_PropertyChanged;
		        SyncID();
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        new public void Remove(StatisticBoxItem Item)
        {
	        try 
	        {
		         // If the item is absent, nothing is removed, but the handler is still detached
		         // and the IDs renumbered; a removed item keeps its last ID.
		         base.Remove(Item);
		        Item.PropertyChanged -= Item_PropertyChanged;
		        SyncID();
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        new public void Clear()
        {
	        try 
	        {
		         for (int I = 0; I <= Items.Count - 1; I++)
		        {
			        Items[I].PropertyChanged -= Item_PropertyChanged;
		        }
		        // Renumbering is skipped because the list is empty; the cleared items keep their
		        // former IDs.
		        base.Clear();
	        }
	        catch (Exception ex)
	        {
		            ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
	        }
        }

        #endregion

        #region "Declarations"

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler PropertyChangedEvent;

        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "StatisticBoxItemList";
        private const string cTitle = "MELNOLIO-EVRATIX";

        #endregion
    }
}
