// Stand-in for Android.OS.Bundle (plain C#, no JNI): the saved state OnCreate takes; the host passes none.
namespace Android.OS {

	public sealed class Bundle {
	}
}
