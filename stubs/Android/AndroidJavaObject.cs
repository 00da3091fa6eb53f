// Stand-in for the game's Android activity (not a device, AdMob or the offerwall): one activity that keeps its
// static fields by name and records each call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static AndroidJavaObject activity = new AndroidJavaObject();
        Dictionary<string, object> statics = new Dictionary<string, object>();

        /// <summary>Each call made of this object, with its arguments: "displayBanner 80 1".</summary>
        public List<string> calls = new List<string>();

        public T GetStatic<T>(string fieldName)
        {
            if (fieldName == "currentActivity") return (T)(object)activity;
            object value;
            return statics.TryGetValue(fieldName, out value) ? (T)value : default(T);
        }

        public void SetStatic<T>(string fieldName, T value) { statics[fieldName] = value; }

        public void Call(string methodName, params object[] args)
        {
            string call = string.Join(" ", new object[] { methodName }.Concat(args));
            calls.Add(call);
            Console.WriteLine("activity: " + call);
        }

        /// <summary>Answers with the static field of the method's name.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return GetStatic<T>(methodName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
