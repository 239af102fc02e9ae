/*
 * Keeps per-element lists of tap, touch and pan callbacks in private attached properties and runs
 * them when the matching Send method is called. Add and Remove grow and shrink a list, leaving the
 * property null whenever the list would be empty. Each property's change callback passes its
 * effect name and newValue != null to Effects.UpdateEffect. A Send with no registered handlers
 * does nothing. All three gestures share the AddHandler, RemoveHandler and InvokeHandlers helpers.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace cyrolin.Core.Effects
{
  public class GestureHandler
  {
    public const string GestureTapEffect = "GestureTapEffect";
    public const string GestureTouchEffect = "GestureTouchEffect";
    public const string GesturePanEffect = "GesturePanEffect";


    /// <summary>
    /// Because the property is private, the list changes only through the Add and Remove methods.
    /// They keep the null-when-empty rule that the callback's null test depends on.
    /// </summary>
    static readonly BindableProperty TapHandlersProperty = BindableProperty.CreateAttached("TapHandlers", typeof(List<Action>), typeof(GestureHandler), null, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, GestureTapEffect, newValue != null);
    });

    static List<Action> GetTapHandlers(BindableObject obj) => (List<Action>)obj.GetValue(TapHandlersProperty);
    static void SetTapHandlers(BindableObject obj, List<Action> value) => obj.SetValue(TapHandlersProperty, value);

    public static void AddTapHandler(BindableObject obj, Action handler)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof(obj));
      if (handler == null)
        throw new ArgumentNullException("handler");
      // The existing list is changed in place and set back. Setting the same instance again is not
      // a value change, so the callback fires only when the first list appears or the property
      // returns to null.
      SetTapHandlers(obj, AddHandler(GetTapHandlers(obj), handler));
    }

    public static void RemoveTapHandler(BindableObject obj, Action handler)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof(obj));
      if (handler == null)
        throw new ArgumentNullException("handler");
      SetTapHandlers(obj, RemoveHandler(GetTapHandlers(obj), handler));
    }

    public static void SendTap(BindableObject obj)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof(obj));
      InvokeHandlers(GetTapHandlers(obj));
    }


    static readonly BindableProperty TouchHandlersProperty = BindableProperty.CreateAttached("TouchHandlers", typeof(List<Action>), typeof(GestureHandler), null, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, GestureTouchEffect, newValue != null);
    });

    static List<Action> GetTouchHandlers(BindableObject obj) => (List<Action>)obj.GetValue(TouchHandlersProperty);
    static void SetTouchHandlers(BindableObject obj, List<Action> value) => obj.SetValue(TouchHandlersProperty, value);

    public static void AddTouchHandler(BindableObject obj, Action handler)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof(obj));
      if (handler == null)
        throw new ArgumentNullException("handler");
      SetTouchHandlers(obj, AddHandler(GetTouchHandlers(obj), handler));
    }

    public static void RemoveTouchHandler(BindableObject obj, Action handler)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof(obj));
      if (handler == null)
        throw new ArgumentNullException("handler");
      SetTouchHandlers(obj, RemoveHandler(GetTouchHandlers(obj), handler));
    }

    public static void SendTouch(BindableObject obj)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof(obj));
      InvokeHandlers(GetTouchHandlers(obj));
    }


    static readonly BindableProperty PanHandlersProperty = BindableProperty.CreateAttached("PanHandlers", typeof(List<Action>), typeof(GestureHandler), null, propertyChanged: (s, oldValue, newValue) =>
    {
      Effects.UpdateEffect(s, GesturePanEffect, newValue != null);
    });

    static List<Action> GetPanHandlers(BindableObject obj) => (List<Action>)obj.GetValue(PanHandlersProperty);
    static void SetPanHandlers(BindableObject obj, List<Action> value) => obj.SetValue(PanHandlersProperty, value);

    public static void AddPanHandler(BindableObject obj, Action handler)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof(obj));
      if (handler == null)
        throw new ArgumentNullException("handler");
      SetPanHandlers(obj, AddHandler(GetPanHandlers(obj), handler));
    }

    public static void RemovePanHandler(BindableObject obj, Action handler)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof(obj));
      if (handler == null)
        throw new ArgumentNullException("handler");
      SetPanHandlers(obj, RemoveHandler(GetPanHandlers(obj), handler));
    }

    public static void SendPan(BindableObject obj)
    {
      if (obj == null)
        throw new ArgumentNullException(nameof(obj));
      InvokeHandlers(GetPanHandlers(obj));
    }


    /// <summary>
    /// A null list, meaning no handlers yet, is replaced by a new one. Duplicates are allowed, so
    /// adding the same delegate twice makes it run twice on each Send.
    /// </summary>
    static List<Action> AddHandler(List<Action> handlers, Action handler)
    {
      if (handler == null)
        throw new ArgumentNullException("handler");
      handlers = handlers ?? new List<Action>();
      handlers.Add(handler);
      return handlers;
    }

    /// <summary>
    /// List.Remove drops only the first equal delegate and ignores one that is not present. For
    /// example, after adding h twice and removing it once, h still runs once.
    /// </summary>
    static List<Action> RemoveHandler(List<Action> handlers, Action handler)
    {
      if (handler == null)
        throw new ArgumentNullException("handler");
      if (handlers != null)
      {
        handlers.Remove(handler);
        // Returning null for an empty list sets the attached property back to null, which the
        // change callback passes on as false.
        if (handlers.Count == 0)
          handlers = null;
      }
      return handlers;
    }

    static void InvokeHandlers(List<Action> handlers)
    {
      if (handlers == null)
        return;
      // Handlers run over a snapshot, so a handler that adds or removes handlers during a Send
      // does not cause a collection-modified exception; its changes apply from the next Send. An
      // exception from one handler stops the rest and propagates to the caller.
      foreach (var handler in handlers.ToArray())
        handler();
    }
  }
}
