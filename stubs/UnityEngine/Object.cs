// Stand-in for the Unity engine (UnityEngine.Object): a named engine object.
namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Keeps the object's whole hierarchy when a scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keep = true;
		}
	}
}
