/*
 * Lets C# code call a Java class's methods through JNI, and lets Java code call back into C#. Each
 * public method packs its arguments into a JNI argument array and calls the Java method of the
 * same name through the shared `_members` table. Each static `n_` method receives a call from
 * Java, wraps the raw handles in managed objects and dispatches to the C# method, so an override
 * in a managed subclass is the code that runs. The `Get...Handler` methods named in the `Register`
 * attributes build those callback delegates once and cache them. The nested interface lists four
 * event callbacks. Its invoker class wraps a Java object that implements the interface and
 * resolves method IDs lazily against that object's own class.
 */
using System;
using Android.Runtime;

namespace IO.Branch.Referral
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler']"
	[Register("io/branch/referral/BranchViewHandler", DoNotGenerateAcw=true)]
	public class BranchViewHandler : global::Java.Lang.Object
	{
		/// <summary>
		/// Compile-time copies of the Java static fields named in `Register`. Because they are
		/// `const`, their values are baked into any assembly that reads them, and editing them here
		/// does not change the Java side.
		/// </summary>
		[Register ("BRANCH_VIEW_ERR_ALREADY_SHOWING")]
		public const int BranchViewErrAlreadyShowing = -200;

		[Register ("BRANCH_VIEW_ERR_INVALID_VIEW")]
		public const int BranchViewErrInvalidView = -201;

		/// <summary>
		/// The values are not in declaration order: `ReachedLimit` is -203 while `TempUnavailable`,
		/// declared after it, is -202. Compare against the names, never against a position or
		/// range.
		/// </summary>
		[Register ("BRANCH_VIEW_ERR_REACHED_LIMIT")]
		public const int BranchViewErrReachedLimit = -203;

		[Register ("BRANCH_VIEW_ERR_TEMP_UNAVAILABLE")]
		public const int BranchViewErrTempUnavailable = -202;

		/// <summary>
		/// Single lookup table for this Java class, keyed by its JNI name. Every static and
		/// instance call below resolves and caches its method ID through it. The type argument ties
		/// the Java class to this managed type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/BranchViewHandler", typeof (BranchViewHandler));

		/// <summary>
		/// Handle of the Java class object held by the peer table. Inside the nested invoker, an
		/// instance field with the same name hides this one.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java reference. `transfer` says whether the new
		/// wrapper takes over the handle or only borrows it. With no public constructor, instances
		/// come from `Instance` or from Java.
		/// </summary>
		protected BranchViewHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls the static Java `getInstance` on every read; nothing is cached on the C# side.
		/// </summary>
		public static unsafe BranchViewHandler Instance {
			[Register ("getInstance", "()Lio/branch/referral/BranchViewHandler;", "")]
			get {
				// Key in `"name.signature"` form. The peer table uses it to find the method ID on
				// first use and reuse it afterwards, so it must match the Java signature exactly.
				const string __id = "getInstance.()Lio/branch/referral/BranchViewHandler;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// `TransferLocalRef` makes the wrapper take over the local reference that the call
				// returned, so no separate delete is needed. A null Java result yields a null
				// wrapper.
				return global::Java.Lang.Object.GetObject<BranchViewHandler> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate, null until the handler below is first requested.
		/// </summary>
		static Delegate cb_isInstallOrOpenBranchViewPending_Landroid_content_Context_;
		/// <summary>
		/// Named in the connector string of the `Register` attribute on
		/// `IsInstallOrOpenBranchViewPending`. The runtime calls it when it binds native methods
		/// for a managed subclass, and the delegate is created on the first request only.
		/// </summary>
		static Delegate GetIsInstallOrOpenBranchViewPending_Landroid_content_Context_Handler ()
		{
			if (cb_isInstallOrOpenBranchViewPending_Landroid_content_Context_ == null)
				cb_isInstallOrOpenBranchViewPending_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsInstallOrOpenBranchViewPending_Landroid_content_Context_);
			return cb_isInstallOrOpenBranchViewPending_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point for calls coming from Java. `DoNotTransfer` is used because Java still owns
		/// these local references for the duration of the call. The call to `__this` is virtual, so
		/// a C# override is what answers Java.
		/// </summary>
		static bool n_IsInstallOrOpenBranchViewPending_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			BranchViewHandler __this = global::Java.Lang.Object.GetObject<BranchViewHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return __this.IsInstallOrOpenBranchViewPending (context);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler']/method[@name='isInstallOrOpenBranchViewPending' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isInstallOrOpenBranchViewPending", "(Landroid/content/Context;)Z", "GetIsInstallOrOpenBranchViewPending_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsInstallOrOpenBranchViewPending (global::Android.Content.Context context)
		{
			// Null arguments are sent as `IntPtr.Zero`, which Java receives as null. `stackalloc`
			// keeps the one-element argument array off the heap, and it is freed when the method
			// returns.
			const string __id = "isInstallOrOpenBranchViewPending.(Landroid/content/Context;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The method ID is looked up by `__id` once and then reused. The Java boolean
				// comes back as a C# `bool`.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Only the raw handle sits in the argument array, so `GC.KeepAlive` stops the
				// `context` wrapper from being collected, and its handle released, before the Java
				// call returns.
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_markInstallOrOpenBranchViewPending_Lorg_json_JSONObject_Ljava_lang_String_;
		static Delegate GetMarkInstallOrOpenBranchViewPending_Lorg_json_JSONObject_Ljava_lang_String_Handler ()
		{
			if (cb_markInstallOrOpenBranchViewPending_Lorg_json_JSONObject_Ljava_lang_String_ == null)
				cb_markInstallOrOpenBranchViewPending_Lorg_json_JSONObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_MarkInstallOrOpenBranchViewPending_Lorg_json_JSONObject_Ljava_lang_String_);
			return cb_markInstallOrOpenBranchViewPending_Lorg_json_JSONObject_Ljava_lang_String_;
		}

		static bool n_MarkInstallOrOpenBranchViewPending_Lorg_json_JSONObject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_branchViewObj, IntPtr native_action)
		{
			BranchViewHandler __this = global::Java.Lang.Object.GetObject<BranchViewHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject branchViewObj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_branchViewObj, JniHandleOwnership.DoNotTransfer);
			string action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			return __this.MarkInstallOrOpenBranchViewPending (branchViewObj, action);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler']/method[@name='markInstallOrOpenBranchViewPending' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
		[Register ("markInstallOrOpenBranchViewPending", "(Lorg/json/JSONObject;Ljava/lang/String;)Z", "GetMarkInstallOrOpenBranchViewPending_Lorg_json_JSONObject_Ljava_lang_String_Handler")]
		public virtual unsafe bool MarkInstallOrOpenBranchViewPending (global::Org.Json.JSONObject branchViewObj, string action)
		{
			// Same pattern as above with two arguments. The string needs its own Java object and
			// local reference, unlike the JSON object, which already has a handle.
			const string __id = "markInstallOrOpenBranchViewPending.(Lorg/json/JSONObject;Ljava/lang/String;)Z";
			// Created before the `try`, so if creation throws, the `finally` has nothing to
			// delete. Once it succeeds, the `finally` always deletes it, even if the Java method
			// throws.
			IntPtr native_action = JNIEnv.NewString (action);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((branchViewObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) branchViewObj).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_action);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Deleting the local reference at once keeps repeated calls from filling the
				// thread's JNI local reference table. `action` itself is a managed string and
				// needs no `KeepAlive`.
				JNIEnv.DeleteLocalRef (native_action);
				global::System.GC.KeepAlive (branchViewObj);
			}
		}

		static Delegate cb_onCurrentActivityDestroyed_Landroid_app_Activity_;
		static Delegate GetOnCurrentActivityDestroyed_Landroid_app_Activity_Handler ()
		{
			if (cb_onCurrentActivityDestroyed_Landroid_app_Activity_ == null)
				cb_onCurrentActivityDestroyed_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCurrentActivityDestroyed_Landroid_app_Activity_);
			return cb_onCurrentActivityDestroyed_Landroid_app_Activity_;
		}

		/// <summary>
		/// Java-to-C# entry for the void callback; it converts the activity handle and returns
		/// nothing.
		/// </summary>
		static void n_OnCurrentActivityDestroyed_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			BranchViewHandler __this = global::Java.Lang.Object.GetObject<BranchViewHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer);
			__this.OnCurrentActivityDestroyed (activity);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler']/method[@name='onCurrentActivityDestroyed' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
		[Register ("onCurrentActivityDestroyed", "(Landroid/app/Activity;)V", "GetOnCurrentActivityDestroyed_Landroid_app_Activity_Handler")]
		public virtual unsafe void OnCurrentActivityDestroyed (global::Android.App.Activity activity)
		{
			const string __id = "onCurrentActivityDestroyed.(Landroid/app/Activity;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// The void variant of the same call; any return value is discarded and only the
				// side effect on the Java object matters.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
			}
		}

		static Delegate cb_showBranchView_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Lio_branch_referral_BranchViewHandler_IBranchViewEvents_;
		static Delegate GetShowBranchView_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Lio_branch_referral_BranchViewHandler_IBranchViewEvents_Handler ()
		{
			if (cb_showBranchView_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Lio_branch_referral_BranchViewHandler_IBranchViewEvents_ == null)
				cb_showBranchView_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Lio_branch_referral_BranchViewHandler_IBranchViewEvents_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_Z) n_ShowBranchView_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Lio_branch_referral_BranchViewHandler_IBranchViewEvents_);
			return cb_showBranchView_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Lio_branch_referral_BranchViewHandler_IBranchViewEvents_;
		}

		/// <summary>
		/// Four handles arrive from Java. The string is copied into a managed string, and the
		/// callback is wrapped through the interface type, not a concrete class.
		/// </summary>
		static bool n_ShowBranchView_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Lio_branch_referral_BranchViewHandler_IBranchViewEvents_ (IntPtr jnienv, IntPtr native__this, IntPtr native_branchViewObj, IntPtr native_actionName, IntPtr native_appContext, IntPtr native__callback)
		{
			BranchViewHandler __this = global::Java.Lang.Object.GetObject<BranchViewHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject branchViewObj = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_branchViewObj, JniHandleOwnership.DoNotTransfer);
			string actionName = JNIEnv.GetString (native_actionName, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context appContext = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_appContext, JniHandleOwnership.DoNotTransfer);
			// If the Java callback object has no managed peer, the runtime wraps it in
			// `IBranchViewEventsInvoker`, the invoker named in the interface's `Register`
			// attribute.
			BranchViewHandler.IBranchViewEvents _callback = global::Java.Lang.Object.GetObject<BranchViewHandler.IBranchViewEvents> (native__callback, JniHandleOwnership.DoNotTransfer);
			return __this.ShowBranchView (branchViewObj, actionName, appContext, _callback);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler']/method[@name='showBranchView' and count(parameter)=4 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context'] and parameter[4][@type='io.branch.referral.BranchViewHandler.IBranchViewEvents']]"
		[Register ("showBranchView", "(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;Lio/branch/referral/BranchViewHandler$IBranchViewEvents;)Z", "GetShowBranchView_Lorg_json_JSONObject_Ljava_lang_String_Landroid_content_Context_Lio_branch_referral_BranchViewHandler_IBranchViewEvents_Handler")]
		public virtual unsafe bool ShowBranchView (global::Org.Json.JSONObject branchViewObj, string actionName, global::Android.Content.Context appContext, BranchViewHandler.IBranchViewEvents callback)
		{
			const string __id = "showBranchView.(Lorg/json/JSONObject;Ljava/lang/String;Landroid/content/Context;Lio/branch/referral/BranchViewHandler$IBranchViewEvents;)Z";
			// Only `actionName` needs a fresh Java object. The other three arguments already have
			// handles, which are passed as they are, or as `IntPtr.Zero` for null.
			IntPtr native_actionName = JNIEnv.NewString (actionName);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((branchViewObj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) branchViewObj).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_actionName);
				__args [2] = new global::Java.Interop.JniArgumentValue ((appContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appContext).Handle);
				// A C# class implementing `IBranchViewEvents` is passed by its Java peer handle,
				// which is how Java later reaches its `On...` methods.
				__args [3] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Cleanup mirrors the argument setup: one delete for the one string created here,
				// and one `KeepAlive` per wrapped object argument.
				JNIEnv.DeleteLocalRef (native_actionName);
				global::System.GC.KeepAlive (branchViewObj);
				global::System.GC.KeepAlive (appContext);
				global::System.GC.KeepAlive (callback);
			}
		}

		static Delegate cb_showPendingBranchView_Landroid_content_Context_;
		static Delegate GetShowPendingBranchView_Landroid_content_Context_Handler ()
		{
			if (cb_showPendingBranchView_Landroid_content_Context_ == null)
				cb_showPendingBranchView_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShowPendingBranchView_Landroid_content_Context_);
			return cb_showPendingBranchView_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-C# entry for `showPendingBranchView`; it unwraps the context and forwards the
		/// boolean result back to Java.
		/// </summary>
		static bool n_ShowPendingBranchView_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appContext)
		{
			BranchViewHandler __this = global::Java.Lang.Object.GetObject<BranchViewHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context appContext = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_appContext, JniHandleOwnership.DoNotTransfer);
			return __this.ShowPendingBranchView (appContext);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler']/method[@name='showPendingBranchView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("showPendingBranchView", "(Landroid/content/Context;)Z", "GetShowPendingBranchView_Landroid_content_Context_Handler")]
		public virtual unsafe bool ShowPendingBranchView (global::Android.Content.Context appContext)
		{
			// Same single-argument pattern as `IsInstallOrOpenBranchViewPending`; only the Java
			// method called differs.
			const string __id = "showPendingBranchView.(Landroid/content/Context;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((appContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appContext).Handle);
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (appContext);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler.IBranchViewEvents']"
		[Register ("io/branch/referral/BranchViewHandler$IBranchViewEvents", "", "IO.Branch.Referral.BranchViewHandler/IBranchViewEventsInvoker")]
		public interface IBranchViewEvents : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler.IBranchViewEvents']/method[@name='onBranchViewAccepted' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("onBranchViewAccepted", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_Handler:IO.Branch.Referral.BranchViewHandler/IBranchViewEventsInvoker, Branch-Xamarin-Lib.Droid")]
			void OnBranchViewAccepted (string p0, string p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler.IBranchViewEvents']/method[@name='onBranchViewCancelled' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("onBranchViewCancelled", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_Handler:IO.Branch.Referral.BranchViewHandler/IBranchViewEventsInvoker, Branch-Xamarin-Lib.Droid")]
			void OnBranchViewCancelled (string p0, string p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler.IBranchViewEvents']/method[@name='onBranchViewError' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
			[Register ("onBranchViewError", "(ILjava/lang/String;Ljava/lang/String;)V", "GetOnBranchViewError_ILjava_lang_String_Ljava_lang_String_Handler:IO.Branch.Referral.BranchViewHandler/IBranchViewEventsInvoker, Branch-Xamarin-Lib.Droid")]
			void OnBranchViewError (int p0, string p1, string p2);

			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral']/class[@name='BranchViewHandler.IBranchViewEvents']/method[@name='onBranchViewVisible' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
			[Register ("onBranchViewVisible", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnBranchViewVisible_Ljava_lang_String_Ljava_lang_String_Handler:IO.Branch.Referral.BranchViewHandler/IBranchViewEventsInvoker, Branch-Xamarin-Lib.Droid")]
			void OnBranchViewVisible (string p0, string p1);

		}

		/// <summary>
		/// Wraps any Java object that implements the Java interface but has no managed class of its
		/// own. `DoNotGenerateAcw` means no Java-side wrapper is produced for this type; it only
		/// reaches into existing Java objects.
		/// </summary>
		[global::Android.Runtime.Register ("io/branch/referral/BranchViewHandler$IBranchViewEvents", DoNotGenerateAcw=true)]
		internal class IBranchViewEventsInvoker : global::Java.Lang.Object, BranchViewHandler.IBranchViewEvents
		{

			/// <summary>
			/// Keyed by the interface's JNI name, so it describes the interface, not the concrete
			/// class of the wrapped object.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/BranchViewHandler$IBranchViewEvents", typeof (IBranchViewEventsInvoker));

			/// <summary>
			/// The interface's class handle, used only by `Validate` for the instance check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the instance field `class_ref`, the concrete runtime class of the
				// wrapped object, not the interface.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's actual class. The constructor sets it and
			/// `Dispose` releases it, and every method ID below is resolved against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Wraps a handle as the interface type. If no managed peer exists yet, the runtime
			/// creates this invoker for it.
			/// </summary>
			public static BranchViewHandler.IBranchViewEvents GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<BranchViewHandler.IBranchViewEvents> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor call, before the wrapper adopts the handle. A
			/// handle whose object does not implement the interface therefore throws
			/// `InvalidCastException`, and the message gives the object's actual Java class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.branch.referral.BranchViewHandler.IBranchViewEvents"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference once and zeroes the field, so a second `Dispose`
			/// skips the delete. The cached method IDs are left as they are but belong to the
			/// released class.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// `GetObjectClass` returns a local reference that is only valid in the current JNI
			/// frame. It is promoted to a global reference so it outlives this call, and the local
			/// one is then deleted.
			/// </summary>
			public IBranchViewEventsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate the runtime uses when a managed implementation of the interface must
			/// answer `onBranchViewAccepted` from Java.
			/// </summary>
			static Delegate cb_onBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_;
			static Delegate GetOnBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_);
				return cb_onBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# path: both Java strings are copied into managed strings before the call,
			/// with ownership left to Java.
			/// </summary>
			static void n_OnBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				BranchViewHandler.IBranchViewEvents __this = global::Java.Lang.Object.GetObject<BranchViewHandler.IBranchViewEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnBranchViewAccepted (p0, p1);
			}

			/// <summary>
			/// Per-instance cache, zero until the first call. It cannot be static, because each
			/// invoker may wrap a different concrete class with its own method IDs.
			/// </summary>
			IntPtr id_onBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_;
			public unsafe void OnBranchViewAccepted (string p0, string p1)
			{
				// Looks up the method on the concrete class in `class_ref`, not on the interface,
				// and only on the first call for this instance.
				if (id_onBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_onBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onBranchViewAccepted", "(Ljava/lang/String;Ljava/lang/String;)V");
				// Each managed string becomes a new Java string local reference. Both are deleted
				// after `CallVoidMethod`, since Java needs them only for the call.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				// `JValue` is this older JNI call style's counterpart of `JniArgumentValue` above
				// and plays the same role as a stack argument slot.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (Handle, id_onBranchViewAccepted_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			static Delegate cb_onBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_;
			static Delegate GetOnBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_);
				return cb_onBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# path for `onBranchViewCancelled`; it works the same way as the accepted
			/// handler with a different target method.
			/// </summary>
			static void n_OnBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				BranchViewHandler.IBranchViewEvents __this = global::Java.Lang.Object.GetObject<BranchViewHandler.IBranchViewEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnBranchViewCancelled (p0, p1);
			}

			IntPtr id_onBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_;
			public unsafe void OnBranchViewCancelled (string p0, string p1)
			{
				// The lazy per-instance method ID lookup again, this time for
				// `onBranchViewCancelled`, with the same two-string signature.
				if (id_onBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_onBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onBranchViewCancelled", "(Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallVoidMethod (Handle, id_onBranchViewCancelled_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			static Delegate cb_onBranchViewError_ILjava_lang_String_Ljava_lang_String_;
			static Delegate GetOnBranchViewError_ILjava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onBranchViewError_ILjava_lang_String_Ljava_lang_String_ == null)
					cb_onBranchViewError_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnBranchViewError_ILjava_lang_String_Ljava_lang_String_);
				return cb_onBranchViewError_ILjava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// The int arrives as a plain value and is passed through unchanged; only the two
			/// string handles need converting.
			/// </summary>
			static void n_OnBranchViewError_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
			{
				BranchViewHandler.IBranchViewEvents __this = global::Java.Lang.Object.GetObject<BranchViewHandler.IBranchViewEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnBranchViewError (p0, p1, p2);
			}

			IntPtr id_onBranchViewError_ILjava_lang_String_Ljava_lang_String_;
			public unsafe void OnBranchViewError (int p0, string p1, string p2)
			{
				// The signature begins with `I` for the leading int, so the lookup must use this
				// exact string; a mismatch would fail to find the method.
				if (id_onBranchViewError_ILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_onBranchViewError_ILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onBranchViewError", "(ILjava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				JValue* __args = stackalloc JValue [3];
				// The int goes straight into its slot with no Java object created, so only the two
				// string references are deleted afterwards.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod (Handle, id_onBranchViewError_ILjava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}

			static Delegate cb_onBranchViewVisible_Ljava_lang_String_Ljava_lang_String_;
			static Delegate GetOnBranchViewVisible_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onBranchViewVisible_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onBranchViewVisible_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnBranchViewVisible_Ljava_lang_String_Ljava_lang_String_);
				return cb_onBranchViewVisible_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# path for `onBranchViewVisible`; it converts both strings and forwards
			/// them to the managed implementation.
			/// </summary>
			static void n_OnBranchViewVisible_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				BranchViewHandler.IBranchViewEvents __this = global::Java.Lang.Object.GetObject<BranchViewHandler.IBranchViewEvents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnBranchViewVisible (p0, p1);
			}

			IntPtr id_onBranchViewVisible_Ljava_lang_String_Ljava_lang_String_;
			public unsafe void OnBranchViewVisible (string p0, string p1)
			{
				// Per-instance method ID for `onBranchViewVisible`, resolved against the wrapped
				// object's own class on the first call.
				if (id_onBranchViewVisible_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_onBranchViewVisible_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onBranchViewVisible", "(Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The call goes to the wrapped Java object's `Handle`. The local string references
				// are released immediately after, so repeated events do not build up references.
				JNIEnv.CallVoidMethod (Handle, id_onBranchViewVisible_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
