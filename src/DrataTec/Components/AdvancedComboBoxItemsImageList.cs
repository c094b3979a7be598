/*
 * Keeps the image items of an AdvancedComboBox or AdvancedTextBox in a BindingList and relays each
 * item's PropertyChanged through the list's own PropertyChanged event. Add subscribes the list to
 * an item. Remove, RemoveAt and Clear unsubscribe it and then redraw the owning control, and Clear
 * also resets the combo box selection on the control's thread. These members hide the BindingList
 * ones with new, so calls made through a BindingList or IList reference skip this wiring. The
 * constructors and methods catch their exceptions and pass them to ErrorF.Show.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace DrataTec.Components
{
    
    class AdvancedComboBoxItemsImageList : BindingList<AdvancedComboBoxItemImage>
	{
		
		#region    DelegateSub

		/// <summary>
		/// Parameterless signature that Clear uses to pass ResetValue to Control.Invoke.
		/// </summary>
		private delegate void DelegateSub();

		#endregion
		#region    Deklarationen

		//Protokolldaten
		private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "AdvancedComboBoxItemsImageList";

		//Allgemeine Texte
		private const string cTitle = "MELNOLIO-EVRATIX";

		//Instanzierte Objekte
		private Controls.AdvancedComboBox _Parent;
		/// <summary>
		/// Owner when the list serves a text box; each constructor fills only one of Parent and
		/// ParentText, and Clone keeps whichever is set, preferring this one.
		/// </summary>
		private Controls.AdvancedTextBox _ParentText;
		/// <summary>
		/// Backing delegate for PropertyChanged; the accessors swap it atomically, and it is copied
		/// to a local before being raised.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private EventHandler PropertyChangedEvent;

		#endregion
		#region    Eigenschaften

		//Instanzierte Objekte
		[ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Entwurf"), Description("Bestimmt die übergeordnete Klasse.")]
		public Controls.AdvancedComboBox Parent
		{
			set
			{
				_Parent = value;
			}
			get
			{
				return _Parent;
			}
		}

		[ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Entwurf"), Description("Bestimmt die übergeordnete Klasse.")]
		public Controls.AdvancedTextBox ParentText
		{
			set
			{
				_ParentText = value;
			}
			get
			{
				return _ParentText;
			}
		}

		#endregion
		#region    Events
		
		//Instanzierte Events

		[ReadOnly(false), Browsable(true)]
        public event EventHandler PropertyChanged
		{
			add
			{
				// Lock-free subscribe: combine the handler into a snapshot and store the result
				// only if the field still holds that snapshot; if another thread changed it
				// meanwhile, CompareExchange returns the newer value and the loop retries with it.
				EventHandler eventHandler = PropertyChangedEvent;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref PropertyChangedEvent, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = PropertyChangedEvent;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Same compare-and-retry pattern; removing a handler that was never added
					// leaves the delegate unchanged and ends after one pass.
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref PropertyChangedEvent, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		#endregion
		#region    Konstruktoren
		
		public AdvancedComboBoxItemsImageList(Controls.AdvancedComboBox Parent) : base()
		{
            try
            {
                this.Parent = Parent;
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }
        }

		public AdvancedComboBoxItemsImageList(Controls.AdvancedTextBox Parent) : base()
		{
            try
            {
                ParentText = Parent;
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }
        }

		#endregion
		#region    Methoden
		
		/// <summary>
		/// Clears the combo box's selection and shown value and repaints it, doing nothing for a
		/// text-box-only list; it must run on the control's thread, which Clear ensures.
		/// </summary>
		private void ResetValue()
		{
            try
            {
                if (Parent != null)
                {
                    Parent.SelectedIndex = -1;
                    Parent.Value = "";
                    Parent.Invalidate();
                }
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }
        }

		/// <summary>
		/// Builds a list for the same owner and adds the items in order through Add, so the copy
		/// also relays their changes; returns null if anything throws.
		/// </summary>
		public AdvancedComboBoxItemsImageList Clone()
		{
            try
            {
                AdvancedComboBoxItemsImageList itemsList;

                if (ParentText != null)
                    itemsList = new AdvancedComboBoxItemsImageList(ParentText);
                else
                    itemsList = new AdvancedComboBoxItemsImageList(Parent);

                if (itemsList != null)
                {
                    for (int intCounter = 0; intCounter <= this.Count - 1; intCounter++)
                        itemsList.Add(this[intCounter]);
                }

                return itemsList;
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }

            return null;
		}
		
		private void Item_PropertyChanged(object sender, EventArgs e)
		{
            try
            {
                // The local copy keeps a handler removed on another thread between the check and
                // the call from causing a null invocation.
                EventHandler eventHandler = PropertyChangedEvent;

                if (eventHandler != null)
                    eventHandler(RuntimeHelpers.GetObjectValue(sender), e);
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }
        }

		/// <summary>
		/// Adding the same item twice subscribes the handler twice, so each of its changes is then
		/// relayed twice.
		/// </summary>
		public new void Add(AdvancedComboBoxItemImage Item)
		{
            try
            {
                base.Add(Item);
                Item.PropertyChanged += new EventHandler(Item_PropertyChanged);
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }
        }

		public new void RemoveAt(int intIndex)
		{
            try
            { object objTag = RuntimeHelpers.GetObjectValue(this[intIndex].Tag);

                // A fresh delegate still unsubscribes because delegates compare by target and
                // method; this must precede base.RemoveAt, after which intIndex points at another
                // item or past the end.
                this[intIndex].PropertyChanged -= new EventHandler(Item_PropertyChanged);
                base.RemoveAt(intIndex);
                if (Parent != null)
                    Parent.Invalidate();
                if (ParentText != null)
                    ParentText.Invalidate();
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }
        }

		public new void Remove(AdvancedComboBoxItemImage Item)
		{
            try
            {
                object objTag = RuntimeHelpers.GetObjectValue(Item.Tag);

                // If Item is not in the list, base.Remove does nothing, but the owners are still
                // invalidated.
                Item.PropertyChanged -= new EventHandler(Item_PropertyChanged);
                base.Remove(Item);
                if (Parent != null)
                    Parent.Invalidate();
                if (ParentText != null)
                    ParentText.Invalidate();
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }
        }

		public new void Clear()
		{
            try
            {
                // Handlers are detached while the items are still reachable by index; after
                // base.Clear the count is zero.
                for (int intCounter = 0; intCounter <= this.Count - 1; intCounter++)
                    this[intCounter].PropertyChanged -= new EventHandler(Item_PropertyChanged);

                base.Clear();
                if (Parent != null)
                {
                    // Without a window handle the reset is skipped and the selection stays as it
                    // was; from another thread, Invoke runs ResetValue synchronously on the
                    // control's thread.
                    if (Parent.IsHandleCreated)
                    {
                        if (Parent.InvokeRequired)
                            Parent.Invoke(new DelegateSub(ResetValue));
                        else
                            ResetValue();
                    }
                }
                if (ParentText != null)
                    ParentText.Invalidate();
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, cTitle);
            }
        }

		#endregion
	}
}
