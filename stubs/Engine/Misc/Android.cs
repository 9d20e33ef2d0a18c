// Stand-in for UnityEngine.AndroidJavaObject and AndroidJavaClass (Unity engine): this is not Android, so no Java class can be reached and making one throws the exception Unity throws off Android.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { throw NoJava(); }
        internal AndroidJavaObject() { }

        internal static Exception NoJava() { return new Exception("JNI: Init'd AndroidJavaClass with null ptr!"); }

        public void Call(string methodName, params object[] args) { throw NoJava(); }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { throw NoJava(); }
        public FieldType GetStatic<FieldType>(string fieldName) { throw NoJava(); }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { throw NoJava(); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { throw NoJava(); }
    }
}
