// Stand-in for Android.Content.Context (plain C#, no JNI): what adapters take and activities are.
namespace Android.Content {

	public abstract class Context {
	}
}
