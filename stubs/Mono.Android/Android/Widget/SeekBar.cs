// Stand-in for Android.Widget.SeekBar (plain C#, no JNI): a progress 0..Max the host moves as a user would.
using System;

namespace Android.Widget {

	public class SeekBar : Android.Views.View {
		int progress;

		public int Max { get; set; } = 100;

		public int Progress {
			get => progress;
			set => SetProgress (value, false);
		}

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		/// <summary>The host's touch: moves the thumb to <paramref name="value"/> as the user.</summary>
		public void Seek (int value) => SetProgress (value, true);

		void SetProgress (int value, bool fromUser)
		{
			value = Math.Clamp (value, 0, Max);
			if (value == progress)
				return;
			progress = value;
			ProgressChanged?.Invoke (this, new ProgressChangedEventArgs (this, value, fromUser));
		}

		public override string ToString () => progress + "/" + Max;

		public class ProgressChangedEventArgs : EventArgs {
			public ProgressChangedEventArgs (SeekBar seekBar, int progress, bool fromUser)
			{
				Progress = progress;
				FromUser = fromUser;
			}

			public int Progress { get; }
			public bool FromUser { get; }
		}
	}
}
