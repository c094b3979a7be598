/*
 * Exposes the menu's child parts and layout settings to the WinForms designer, and gives the
 * control's change events a lock-free subscription path. The part properties (groups, image box,
 * group, title and counter labels, color box) hand out the instances held in the control's fields,
 * and only Groups can be replaced from outside. The Style setter stores the new value and raises
 * the generic and style-specific notifications. If the style really changed and the one-time
 * FirstStyles flag is already cleared, it then applies a preset of item width, scroll-bar
 * visibility, color-strip side, item padding and title alignment, and repaints. Each event here
 * keeps its handlers in a backing delegate field, which add and remove update with a
 * compare-exchange retry loop.
 */
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Constants.AdvancedMenu;
using DrataTec.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Linq;
using System.Threading;

namespace DrataTec.Controls.AdvancedMenu
{
	internal partial class AdvancedMenu : IControl
	{
		#region Controlls

		/// <summary>
		/// Ruft einen Wert ab, der angibt, wie die einzelnen Gruppen gelistet sind, bzw., welche angezeigt werden sollen.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Layout")]
		[Description("Bestimmt eine Auflistung der einzelnen Gruppen.")]
		public AdvancedMenuGroupList Groups
		{
			// Returns the live list, so callers and the designer edit the menu's groups in place;
			// Content serialization makes the designer write out the list's entries rather than
			// assign a new list.
			get { return _Groups; }
			set
			{
				// Replaces the list reference only: no change notification is raised and the
				// control is not invalidated, unlike Style and ItemPadding.
				_Groups = value;
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, wie das Bild angezeigt werden soll.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Layout")]
		[Description("Bestimmt die Einstellungen für das Anzeigen des Bildes.")]
		public ImageBox Image
		{
			// Hands out the control's own image box, whose settings are changed through this
			// instance.
			get { return _ImageBox; }
			// The setter is private, so only the control itself can swap the image box; with
			// Content serialization the designer persists the box's properties instead of
			// assigning a new box.
			private set
			{
				_ImageBox = value;
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, wie die Gruppe angezeigt werden soll.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Layout")]
		[Description("Bestimmt die Einstellungen für das Anzeigen der Gruppen.")]
		public AdvancedLabel Group
		{
			// Group label settings are edited on the returned instance; replacing the instance is
			// reserved to the control through the private setter.
			get { return _Group; }
			private set
			{
				_Group = value;
			}
		}

		/// <summary>
		/// Ruft die Farbbox ab.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Layout")]
		[Description("Bestimmt die Farbbox ab oder legt diese fest.")]
		public DrataTec.Components.ColorBox ColorBox
		{
			// The color box supplies the colored strip whose edge the Style presets move between
			// Left, Top and Bottom through ColorBox.Sides.
			get { return _ColorBox; }
			private set
			{
				_ColorBox = value;
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, wie der Title angezeigt werden soll.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Layout")]
		[Description("Bestimmt die Einstellungen für das Anzeigen des Titles.")]
		public AdvancedLabel Title
		{
			// Title alignment is one of the values the Style presets overwrite: MiddleLeft for
			// Style1, MiddleCenter for every other preset.
			get { return _Title; }
			private set
			{
				_Title = value;
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt, wie der Counter angezeigt werden soll.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Layout")]
		[Description("Bestimmt die Einstellungen für das Anzeigen des Zählers.")]
		public AdvancedLabel Counter
		{
			// Returns the counter label instance; like the other parts it can only be replaced
			// from inside the control.
			get { return _Counter; }
			private set
			{
				_Counter = value;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Ruft einen Wert ab, der angibt, wie die einzelnen Elemente angezeigt werden sollen oder legt diesen fest.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		[DefaultValue(typeof(AdvancedMenuStyle), "Style1")]
		[Category("Verhalten")]
		[Description("Bestimmt, wie die Elemente im Steuerelement angezeigt werden sollen.")]
		public AdvancedMenuStyle Style
		{
			// DefaultValue Style1 lets the designer skip serializing the property while it holds
			// Style1.
			get { return _Style; }
			set
			{
				// The previous style is kept so each case below can tell a real change from
				// assigning the same style again.
				AdvancedMenuStyle tmp = _Style;
				_Style = value;
				// Both notifications fire before the presets are applied, so handlers already see
				// the new Style but still the old ItemWide, padding and alignment.
				OnPropertyChanged(null);

				OnStyleChanged(null);

				// Only the six listed styles carry presets; any other value is stored, announced
				// and repainted without layout changes.
				switch (value)
				{
					case AdvancedMenuStyle.Style1:
						// Presets apply only on an actual change after the first assignment.
						// Example: with FirstStyles already false, switching from Style2 to Style1
						// sets ItemWide to 35, hides the horizontal bar, puts the strip on the
						// left, adds 5 pixels of bottom padding and left-aligns the title.
						// Assigning Style1 while it is already Style1 changes none of these.
						if (tmp != AdvancedMenuStyle.Style1 && FirstStyles == false)
						{
							// Style1 hides the horizontal bar, setting both the Show flag and the
							// scroll control's Visible. Style2 and Style3 hide the vertical one
							// instead, while Style4, Square and SquareRight hide the horizontal
							// one again. No preset turns a bar back on.
							ItemWide = 35;
							ShowHScrollBar = false;
							HScroll.Visible = false;
							ColorBox.Sides = BorderSides.Left;
							// Assigning ItemPadding goes through its setter, so this raises
							// OnPropertyChanged and OnItemPaddingChanged a second time and calls
							// Invalidate once more.
							ItemPadding = new Padding(0, 0, 0, 5);
							Title.Align = ContentAlignment.MiddleLeft;
						}
						break;

					// Style2 and Style3 are the only presets that hide the vertical bar; they
					// differ in width (100 vs 150) and strip side (Bottom vs Top).
					case AdvancedMenuStyle.Style2:
						if (tmp != AdvancedMenuStyle.Style2 && FirstStyles == false)
						{
							ItemWide = 100;
							ShowVScrollBar = false;
							VScroll.Visible = false;
							ColorBox.Sides = BorderSides.Bottom;
							// Padding returns to zero here, dropping the 5-pixel bottom gap Style1
							// puts between items.
							ItemPadding = new Padding(0, 0, 0, 0);
							Title.Align = ContentAlignment.MiddleCenter;
						}
						break;

					case AdvancedMenuStyle.Style3:
						if (tmp != AdvancedMenuStyle.Style3 && FirstStyles == false)
						{
							// 150 is the widest of the four non-square presets; Square and
							// SquareRight use 200.
							ItemWide = 150;
							ShowVScrollBar = false;
							VScroll.Visible = false;
							ColorBox.Sides = BorderSides.Top;
							ItemPadding = new Padding(0, 0, 0, 0);
							Title.Align = ContentAlignment.MiddleCenter;
						}
						break;

					// Style4 shares Style2's width of 100 but hides the horizontal bar and draws
					// the strip on top.
					case AdvancedMenuStyle.Style4:
						if (tmp != AdvancedMenuStyle.Style4 && FirstStyles == false)
						{
							ItemWide = 100;
							ShowHScrollBar = false;
							HScroll.Visible = false;
							ColorBox.Sides = BorderSides.Top;
							ItemPadding = new Padding(0, 0, 0, 0);
							Title.Align = ContentAlignment.MiddleCenter;
						}
						break;

					// Square and SquareRight share width 200, zero padding and centered titles;
					// only the strip side differs, Top for Square and Left for SquareRight.
					case AdvancedMenuStyle.Square:
						if (tmp != AdvancedMenuStyle.Square && FirstStyles == false)
						{
							ItemWide = 200;
							ShowHScrollBar = false;
							HScroll.Visible = false;
							ColorBox.Sides = BorderSides.Top;
							ItemPadding = new Padding(0, 0, 0, 0);
							Title.Align = ContentAlignment.MiddleCenter;
						}
						break;

					case AdvancedMenuStyle.SquareRight:
						if (tmp != AdvancedMenuStyle.SquareRight && FirstStyles == false)
						{
							ItemWide = 200;
							ShowHScrollBar = false;
							HScroll.Visible = false;
							ColorBox.Sides = BorderSides.Left;
							ItemPadding = new Padding(0, 0, 0, 0);
							Title.Align = ContentAlignment.MiddleCenter;
						}
						break;
				}

				// The first assignment never applies a preset, because every case checks that
				// FirstStyles is false. That assignment only clears the flag, so the existing
				// width, padding and alignment survive it, and only later style changes overwrite
				// them.
				if (FirstStyles == true)
					FirstStyles = false;

				// Repaints after the presets so the new layout is drawn; this also runs when only
				// the stored value changed.
				Invalidate();
			}
		}

		/// <summary>
		/// Ruft einen Wert ab, der angibt wie der Abstand zwischen den Items ist oder legt diesen fest.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Padding), "0,0,0,5")]
		[Category("Verhalten")]
		[Description("Bestimmt den Abstand zwischen den jeweiligen Elementen.")]
		public Padding ItemPadding
		{
			// The default of 0,0,0,5 equals the padding the Style1 preset sets.
			get { return _ItemPadding; }
			set
			{
				// Every assignment raises both notifications and repaints, even when the value
				// equals the current one, since old and new are never compared.
				_ItemPadding = value;
				OnPropertyChanged(null);
				OnItemPaddingChanged(null);
				Invalidate();
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Add and remove run a compare-exchange loop on CustomImageSizeChangedEvent instead of a
		/// lock. When two threads subscribe at once, the one whose swap loses the race retries
		/// against the newer list, so both handlers end up in the field.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler CustomImageSizeChanged
		{
			add
			{
				EventHandler prevHandler;
				// The field is read once here; inside the loop curHandler is refreshed only from
				// CompareExchange's return value.
				EventHandler curHandler = CustomImageSizeChangedEvent;
				do
				{
					prevHandler = curHandler;
					// Delegates are immutable, so Combine builds a new invocation list with value
					// appended; combining with a null field simply yields value.
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					// CompareExchange writes newHandler only if the field still holds prevHandler,
					// and it returns what the field held. If another thread changed the field in
					// the meantime, that returned delegate differs, becomes the new prevHandler,
					// and the combine is redone.
					curHandler = Interlocked.CompareExchange(
						ref CustomImageSizeChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			// Removal follows the same retry loop, with Delegate.Remove in place of Combine.
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = CustomImageSizeChangedEvent;
				do
				{
					prevHandler = curHandler;
					// Remove drops the last occurrence of value. If value is not subscribed it
					// returns prevHandler itself, so the exchange succeeds as a no-op. Removing
					// the only handler leaves the field null.
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref CustomImageSizeChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// Same compare-exchange subscription as CustomImageSizeChanged, but over
		/// ContextMenuOpenedEvent with the AdvancedMenuItemEventHandler delegate type.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event AdvancedMenuItemEventHandler ContextMenuOpened
		{
			add
			{
				AdvancedMenuItemEventHandler prevHandler;
				AdvancedMenuItemEventHandler curHandler = ContextMenuOpenedEvent;
				do
				{
					prevHandler = curHandler;
					// The cast is needed because Delegate.Combine returns the base Delegate type.
					AdvancedMenuItemEventHandler newHandler = (AdvancedMenuItemEventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ContextMenuOpenedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				AdvancedMenuItemEventHandler prevHandler;
				AdvancedMenuItemEventHandler curHandler = ContextMenuOpenedEvent;
				do
				{
					prevHandler = curHandler;
					// Removing a handler that was never added leaves ContextMenuOpenedEvent
					// unchanged.
					AdvancedMenuItemEventHandler newHandler = (AdvancedMenuItemEventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ContextMenuOpenedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// ContextMenuClosed pairs with ContextMenuOpened: it has the same delegate type and retry
		/// loop but its own backing field, ContextMenuClosedEvent.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event AdvancedMenuItemEventHandler ContextMenuClosed
		{
			add
			{
				// The object casts in the loop's exit test force a reference comparison, which is
				// what tells whether this thread's exchange took effect.
				AdvancedMenuItemEventHandler prevHandler;
				AdvancedMenuItemEventHandler curHandler = ContextMenuClosedEvent;
				do
				{
					prevHandler = curHandler;
					AdvancedMenuItemEventHandler newHandler = (AdvancedMenuItemEventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ContextMenuClosedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				AdvancedMenuItemEventHandler prevHandler;
				AdvancedMenuItemEventHandler curHandler = ContextMenuClosedEvent;
				do
				{
					prevHandler = curHandler;
					AdvancedMenuItemEventHandler newHandler = (AdvancedMenuItemEventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ContextMenuClosedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// TriangleAlignChanged and the triangle events after it each own a separate EventHandler
		/// field, so subscribing to one does not touch the others.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler TriangleAlignChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleAlignChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleAlignChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleAlignChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleAlignChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// Updates TriangleSideChangedEvent with the same combine-and-swap loop.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler TriangleSideChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleSideChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleSideChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleSideChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleSideChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// ShowToolTipChanged keeps its handlers in ShowToolTipChangedEvent; add and remove retry
		/// until their swap succeeds.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler ShowToolTipChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = ShowToolTipChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ShowToolTipChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = ShowToolTipChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ShowToolTipChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// Same loop, applied to ShowTriangleChangedEvent.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler ShowTriangleChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = ShowTriangleChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ShowTriangleChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = ShowTriangleChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ShowTriangleChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// Handlers for TriangleSizeChanged live in TriangleSizeChangedEvent and are changed only
		/// through this loop.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler TriangleSizeChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleSizeChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleSizeChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleSizeChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleSizeChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// Under contention the loop for SelectOnClickChanged may run several times, but it ends as
		/// soon as one CompareExchange finds the field unchanged since it was read.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler SelectOnClickChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = SelectOnClickChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref SelectOnClickChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = SelectOnClickChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref SelectOnClickChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// TriangleHoverColorChanged uses its own field. Passing null to add or remove leaves the
		/// list as it is, because Combine and Remove return the other operand when one side is
		/// null.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler TriangleHoverColorChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleHoverColorChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleHoverColorChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleHoverColorChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleHoverColorChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// TriangleSelectedColorChangedEvent is updated with the same retry loop.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler TriangleSelectedColorChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleSelectedColorChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleSelectedColorChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleSelectedColorChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleSelectedColorChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// UseTriangleHoverChanged follows the same pattern over UseTriangleHoverChangedEvent.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler UseTriangleHoverChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = UseTriangleHoverChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref UseTriangleHoverChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = UseTriangleHoverChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref UseTriangleHoverChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// Subscribing the same handler to ItemAutoSizeChanged twice adds it twice, because Combine
		/// does not check for duplicates; each remove then takes off one copy.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler ItemAutoSizeChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = ItemAutoSizeChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ItemAutoSizeChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = ItemAutoSizeChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ItemAutoSizeChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// TriangleColorChangedEvent is maintained by the identical add and remove loop.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler TriangleColorChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleColorChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleColorChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = TriangleColorChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref TriangleColorChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// The counter events start here; CounterBackColorChanged keeps its handlers in
		/// CounterBackColorChangedEvent.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler CounterBackColorChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = CounterBackColorChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref CounterBackColorChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = CounterBackColorChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref CounterBackColorChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// CounterStyleChanged uses CounterStyleChangedEvent with the identical add and remove
		/// loop.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler CounterStyleChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = CounterStyleChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref CounterStyleChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = CounterStyleChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref CounterStyleChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// ShowCounterZeroChanged applies the same pattern to ShowCounterZeroChangedEvent.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler ShowCounterZeroChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = ShowCounterZeroChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ShowCounterZeroChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = ShowCounterZeroChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ShowCounterZeroChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}

		/// <summary>
		/// ScrollBarWidthChanged is the last event in this part of the class; its handlers live in
		/// ScrollBarWidthChangedEvent and change only through this compare-exchange loop.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(true)]
		public event EventHandler ScrollBarWidthChanged
		{
			add
			{
				EventHandler prevHandler;
				EventHandler curHandler = ScrollBarWidthChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Combine(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ScrollBarWidthChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
			remove
			{
				EventHandler prevHandler;
				EventHandler curHandler = ScrollBarWidthChangedEvent;
				do
				{
					prevHandler = curHandler;
					EventHandler newHandler = (EventHandler)Delegate.Remove(prevHandler, value);
					curHandler = Interlocked.CompareExchange(
						ref ScrollBarWidthChangedEvent,
						newHandler,
						prevHandler);
				} while ((object)curHandler != (object)prevHandler);
			}
		}
		#endregion
	}
}
