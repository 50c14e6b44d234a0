/// <summary>
/// Exposes one shared T per type argument: a new T for reference types, default(T) for value types.
/// </summary>
public class Singleton<T> where T : new()
{
	private class Wrapper
	{
		internal static readonly T instance = (((object)default(T)) == null) ? new T() : default(T);
	}

	public static T Instance
	{
		get
		{
			return Singleton<T>.Wrapper.instance;
		}
	}

	private Singleton()
	{
	}
}
