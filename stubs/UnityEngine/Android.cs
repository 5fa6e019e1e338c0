// Part of the engine stand-in: AndroidJavaClass / AndroidJavaObject. There is no Java here (the
// program runs as a Windows player): calls do nothing and return default values.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal readonly string m_ClassName;

        internal AndroidJavaObject(string className) { m_ClassName = className; }

        public void Call(string methodName, params object[] args) { }

        public T CallStatic<T>(string methodName, params object[] args) => default;

        public T GetStatic<T>(string fieldName) => default;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
