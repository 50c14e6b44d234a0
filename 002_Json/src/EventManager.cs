/*
 * Routes named events from publishers to subscribed handlers through one static dictionary keyed
 * by event name. Subscribe adds a Subscriber to the list for a name and returns it, and the caller
 * then sets its Handler. Notify calls every handler still registered under that exact name.
 * Publisher prefixes event names with its own Name. Observer builds on Publisher: it snapshots
 * members tagged with ObserveAttribute and, on each Update call, sends OBJECT_UPDATE for each
 * tagged member whose value has changed, while Unsubscribe removes a subscriber and drops a name's
 * entry once its list is empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

public static partial class EventManager
{
    /// <summary>
    /// Marks a field or property for Observer to snapshot and compare; only public members are
    /// found, since Observer looks them up with GetFields and GetProperties without binding flags.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ObserveAttribute : Attribute
    {
    }

    /// <summary>
    /// Subscriber Class
    /// </summary>
    class Subscriber : ISubscriber
    {
        /// <summary>
        /// Event name this subscriber was registered under; Unsubscribe sets it to null, so any
        /// later call returns at once and removal happens only once.
        /// </summary>
        private string mName;
        private Action<object[]> handler;

        public Subscriber(string name)
        {
            mName = name;
        }

        ~Subscriber()
        {
            Unsubscribe();
        }

        /// <summary>
        /// Handler
        /// </summary>
        public Action<object[]> Handler { set { handler = value; } }

        /// <summary>
        /// Handler Invoke
        /// </summary>
        public void HandlerInvoke(params object[] args)
        {
            // When no handler has been set, the notification is dropped without error.
            if (handler != null)
                handler(args);
        }

        /// <summary>
        /// Unsubscribe
        /// </summary>
        public void Unsubscribe()
        {
            if (string.IsNullOrEmpty(mName)) return;

            List<Subscriber> list = null;

            // Returns when the name has no list, for example after the last subscriber left and
            // the entry was removed.
            if (EventManager.subscribers.TryGetValue(mName, out list) == false)
                return;

            list.Remove(this);

            // Removing an emptied list lets Notify's lookup fail fast for names with no
            // subscribers, and Subscribe then starts a fresh list.
            if (list.Count == 0)
            {
                EventManager.subscribers.Remove(mName);
            }

            mName = null;
        }
    }

    /// <summary>
    /// Publisher
    /// </summary>
    public abstract class Publisher
    {
        public abstract string Name { get; }

        protected void Notify(string name, params object[] args)
        {
            // Scopes the event under this publisher: Name "Player" with name OBJECT_UPDATE gives
            // "Player.OBJECT_UPDATE", so subscribers must use the full dotted name.
            EventManager.Notify(Name + "." + name, args);
        }
    }

    /// <summary>
    /// Observer
    /// </summary>
    public abstract class Observer : Publisher
    {
        private object instance;

        /// <summary>
        /// Each info list is index-aligned with its value list: fieldValues[i] holds the last seen
        /// value of fieldInfos[i].
        /// </summary>
        private List<FieldInfo> fieldInfos = new List<FieldInfo>();
        private List<PropertyInfo> propertyInfos = new List<PropertyInfo>();

        private List<object> fieldValues = new List<object>();
        private List<object> propertyValues = new List<object>();

        /// <summary>
        /// Constructor
        /// </summary>
        public Observer(object obj)
        {
            instance = obj;

            // Takes the public instance and static fields of the runtime type and records each
            // tagged field's starting value, so the first Update reports only changes made after
            // construction.
            FieldInfo[] fields = instance.GetType().GetFields();

            foreach (var field in fields)
            {
                object[] customs = field.GetCustomAttributes(typeof(ObserveAttribute), false);

                if (customs.Length > 0)
                {
                    fieldInfos.Add(field);
                    fieldValues.Add(field.GetValue(instance));
                }
            }

            PropertyInfo[] properties = instance.GetType().GetProperties();

            foreach (var property in properties)
            {
                // Write-only properties are skipped because there is nothing to read and compare.
                if (property.CanRead == false) continue;

                object[] customs = property.GetCustomAttributes(typeof(ObserveAttribute), false);

                if (customs.Length > 0)
                {
                    propertyInfos.Add(property);
                    propertyValues.Add(property.GetValue(instance, null));
                }
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < fieldInfos.Count; i++)
            {
                FieldInfo info = fieldInfos[i];
                object value = info.GetValue(instance);

                // object.Equals compares boxed value types by value and reference types by their
                // Equals, which by default is identity; a list changed in place keeps the same
                // reference and raises no event.
                if (object.Equals(value, fieldValues[i]) == false)
                {
                    // Arguments are the watched object and the member name, so one subscription to
                    // Name + ".OBJECT_UPDATE" hears every tagged member; the snapshot is updated
                    // only after notifying.
                    Notify(EventManager.OBJECT_UPDATE, instance, info.Name);
                    fieldValues[i] = value;
                }
            }

            // Properties are checked after fields, so when both change between two calls the field
            // events go out first.
            for (int i = 0; i < propertyInfos.Count; i++)
            {
                PropertyInfo info = propertyInfos[i];
                object value = info.GetValue(instance, null);

                if (object.Equals(value, propertyValues[i]) == false)
                {
                    Notify(EventManager.OBJECT_UPDATE, instance, info.Name);
                    propertyValues[i] = value;
                }
            }
        }
    }

    public const string OBJECT_UPDATE = "OBJECT_UPDATE";

    /// <summary>
    /// Subscribers
    /// </summary>
    static Dictionary<string, List<Subscriber>> subscribers = new Dictionary<string, List<Subscriber>>();

    /// <summary>
    /// Subscribe
    /// </summary>
    public static ISubscriber Subscribe(string name)
    {
        List<Subscriber> list = null;

        // Creates the list on first use of a name; one name can hold many subscribers, each
        // returned as its own handle.
        if (subscribers.TryGetValue(name, out list) == false)
        {
            list = new List<Subscriber>();
            subscribers.Add(name, list);
        }

        Subscriber subscriber = new Subscriber(name);
        list.Add(subscriber);
        return subscriber;
    }

    /// <summary>
    /// Notify
    /// </summary>
    public static void Notify(string name, params object[] args)
    {
        List<Subscriber> list = null;

        if (subscribers.TryGetValue(name, out list) == false)
        {
            return;
        }

        // Iterates a copy so handlers may subscribe or unsubscribe during dispatch without
        // breaking the loop; a subscriber added mid-dispatch is not called until the next Notify.
        Subscriber[] array = list.ToArray();

        foreach (Subscriber subscriber in array)
        {
            // 1. Three subscribers in succession
            // 2. Subscriber1 unsubscribed subscriber2 and subscriber3
            if (list.Contains(subscriber) == false)
                continue;

            subscriber.HandlerInvoke(args);
        }
    }
}
