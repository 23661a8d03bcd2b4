/*
 * Connects a Java listener interface to C# events. The constructor creates a matching Java peer
 * object through JNI. When Java calls one of the six callbacks, the matching handler field runs
 * with the stored sender and the callback's int arguments wrapped in event args. A callback whose
 * handler is null does nothing. __IsEmpty tells whether any handler is still attached.
 */
using System;
using Android.Runtime;

namespace Galvorio.Torrelio.Ads.Instreamad {
    [global::Android.Runtime.Register ("mono/com/galvorio/torrelio/ads/instreamad/InstreamMediaStateListenerImplementor")]
    internal sealed class IInstreamMediaStateListenerImplementor : global::Java.Lang.Object, IInstreamMediaStateListener {

		/// <summary>
		/// Object passed as the sender to every handler. It is set once in the constructor and
		/// never changed.
		/// </summary>
		object sender;

		public IInstreamMediaStateListenerImplementor (object sender)
			: base (

				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/galvorio/torrelio/ads/instreamad/InstreamMediaStateListenerImplementor", "()V"),


				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java-side construction that the base constructor began with
			// StartCreateInstance. It must use the same "()V" constructor signature.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<MediaCompletionEventArgs> OnMediaCompletionHandler;

		public void OnMediaCompletion (int p0)
		{
			// The handler is copied to a local first, so a handler removed on another thread
			// between the null check and the call cannot cause a null invocation. Each callback
			// below uses the same pattern.
			var __h = OnMediaCompletionHandler;
			if (__h != null)
				__h (this.sender, new MediaCompletionEventArgs (p0));
		}
		public EventHandler<MediaErrorEventArgs> OnMediaErrorHandler;

		public void OnMediaError (int p0, int p1, int p2)
		{
			var __h = OnMediaErrorHandler;
			if (__h != null)
				__h (this.sender, new MediaErrorEventArgs (p0, p1, p2));
		}
		public EventHandler<MediaPauseEventArgs> OnMediaPauseHandler;

		public void OnMediaPause (int p0)
		{
			var __h = OnMediaPauseHandler;
			if (__h != null)
				__h (this.sender, new MediaPauseEventArgs (p0));
		}
		public EventHandler<MediaProgressEventArgs> OnMediaProgressHandler;

		public void OnMediaProgress (int p0, int p1)
		{
			var __h = OnMediaProgressHandler;
			if (__h != null)
				__h (this.sender, new MediaProgressEventArgs (p0, p1));
		}
		public EventHandler<MediaStartEventArgs> OnMediaStartHandler;

		public void OnMediaStart (int p0)
		{
			var __h = OnMediaStartHandler;
			if (__h != null)
				__h (this.sender, new MediaStartEventArgs (p0));
		}
		public EventHandler<MediaStopEventArgs> OnMediaStopHandler;

		public void OnMediaStop (int p0)
		{
			var __h = OnMediaStopHandler;
			if (__h != null)
				__h (this.sender, new MediaStopEventArgs (p0));
		}
		 
        /// <summary>
        /// Returns true only when all six handler fields are null. Attaching any single handler
        /// makes it false.
        /// </summary>
        internal static bool __IsEmpty (IInstreamMediaStateListenerImplementor value)
		{
			return value.OnMediaCompletionHandler == null && value.OnMediaErrorHandler == null && value.OnMediaPauseHandler == null && value.OnMediaProgressHandler == null && value.OnMediaStartHandler == null && value.OnMediaStopHandler == null;
		}
	}
}
