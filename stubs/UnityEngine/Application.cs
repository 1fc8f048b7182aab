// Stand-in for the Unity engine's Application and JsonUtility: a plain replacement, not Unity.
// JsonUtility hands on to System.Text.Json with public fields included.
using System;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        static string dataPath;

        // An existing folder that outlives the run; the stand-in lets a host point it elsewhere.
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                {
                    dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "UnityStandIn");
                }
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }

        // The first call sends OnApplicationQuit to the active behaviours and ends the run; a call
        // made while quitting does nothing.
        public static void Quit()
        {
            if (EngineLoop.HasQuit)
            {
                return;
            }
            EngineLoop.HasQuit = true;
            foreach (MonoBehaviour behaviour in EngineLoop.ActiveBehaviours())
            {
                behaviour.SendEngineMessage("OnApplicationQuit");
            }
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}
