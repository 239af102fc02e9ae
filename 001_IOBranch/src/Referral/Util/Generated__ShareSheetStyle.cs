/*
 * Wraps the Java class io/branch/referral/util/ShareSheetStyle so managed code can build and read
 * a share sheet style through JNI. Every property and method forwards to the Java member named in
 * its Register attribute. The JNI lookups go through the shared _members table, and results come
 * back as managed strings, lists, drawables, views or ShareSheetStyle wrappers. The mutators
 * return a ShareSheetStyle so calls can be chained. Each virtual member also has a cached delegate
 * field, a handler getter and a static n_ callback, which let Java reach a managed override.
 * Outgoing calls release their temporary JNI local references in finally blocks, and GC.KeepAlive
 * holds argument wrappers until the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']"
	[global::Android.Runtime.Register ("io/branch/referral/util/ShareSheetStyle", DoNotGenerateAcw=true)]
	public class ShareSheetStyle : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every member of the class. It binds the JNI class name to this managed type
		/// and caches the constructor and method IDs looked up by the "name.signature" strings used
		/// below, so each Java member is resolved once and reused.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/util/ShareSheetStyle", typeof (ShareSheetStyle));

		/// <summary>
		/// Raw JNI class handle, read from the same _members entry. It is internal, so only code
		/// inside this assembly can use it for class-level JNI calls.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table makes the base Java.Lang.Object machinery use this class's
		/// JNI bindings rather than those of its base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, gives the runtime the Java class and managed type at which
		/// this binding sits. The runtime uses them when it decides how to dispatch a call made on
		/// an instance of a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type that _members was created for, which is ShareSheetStyle itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists, for example one returned from a Java call
		/// that needs a managed peer. The transfer argument says whether the wrapper takes over the
		/// given reference or keeps its own.
		/// </summary>
		protected ShareSheetStyle (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/constructor[@name='ShareSheetStyle' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe ShareSheetStyle (global::Android.Content.Context context, string? messageTitle, string? messageBody) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and this constructor is
			// running while a peer is activated for it. Creating a second Java instance would
			// detach the wrapper from the object Java is actually using.
			if (Handle != IntPtr.Zero)
				return;

			// JNI constructor signature: a Context, two Strings, and a void return. It must match
			// the Register attribute above for the lookup in _members to find the constructor.
			const string __id = "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
			// Both strings become new Java strings held as JNI local references, and a null string
			// becomes a Java null. They are created before the try so the finally block always
			// releases them once the constructor call has run.
			IntPtr native_messageTitle = global::Android.Runtime.JNIEnv.NewString (messageTitle);
			IntPtr native_messageBody = global::Android.Runtime.JNIEnv.NewString (messageBody);
			try {
				// Three argument slots on the stack, in the order given by the signature in __id.
				// They live only for the duration of this constructor.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// A null context is passed as a Java null. Otherwise the wrapper's existing handle
				// is used as is, so no new reference is created that would need releasing.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_messageTitle);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_messageBody);
				// When the runtime type is exactly ShareSheetStyle, the Java object is created and
				// constructed here. For a managed subclass, an object of the subclass's Java type
				// is only allocated at this step, so its handle can be attached before any Java
				// constructor code runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Attaches the new Java object to this wrapper. TransferLocalRef hands the local
				// reference over to the wrapper, so it is not released anywhere else.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction in the subclass case by running the Java constructor on
				// the object already attached above. It has to come after SetHandle so that any
				// callback from that constructor finds this peer.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deleting the local references does not affect strings the Java object stored,
				// because those remain reachable from Java itself.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageTitle);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageBody);
				// Keeps the context wrapper reachable until the JNI call has finished, because
				// only its raw handle was placed in the argument array.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed entry of CopyURlText. It starts null and is
		/// filled the first time the handler getter below is asked for it.
		/// </summary>
		static Delegate? cb_getCopyURlText;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on CopyURlText. The runtime asks
		/// for it when it registers native methods for a managed subclass that overrides the
		/// property. Later calls return the same delegate.
		/// </summary>
		static Delegate GetGetCopyURlTextHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetCopyURlText so that a managed exception
			// thrown inside it is reported to Java rather than unwinding through JNI frames.
			if (cb_getCopyURlText == null)
				cb_getCopyURlText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCopyURlText);
			return cb_getCopyURlText;
		}

		/// <summary>
		/// Entry point for a Java call into a managed override. It receives the JNI environment and
		/// the Java object's reference, reads the virtual property so any override runs, and hands
		/// back a new Java string that becomes Java's return value.
		/// </summary>
		static IntPtr n_GetCopyURlText (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the Java caller and the peer lookup
			// must not release it.
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CopyURlText);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java getter's string result. A Java null comes back as a null .NET string.
		/// </summary>
		public virtual unsafe string? CopyURlText {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getCopyURlText' and count(parameter)=0]"
			[Register ("getCopyURlText", "()Ljava/lang/String;", "GetGetCopyURlTextHandler")]
			get {
				const string __id = "getCopyURlText.()Ljava/lang/String;";
				// Passes a null argument pointer because the getter takes no parameters. The call
				// is virtual when this instance is exactly ShareSheetStyle and non-virtual on the
				// declared Java class for a managed subclass, so an override that reads
				// base.CopyURlText does not loop back into itself through Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string. Because of
				// TransferLocalRef, it then deletes the local reference the call returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed entry of CopyUrlIcon, filled lazily by the
		/// getter below.
		/// </summary>
		static Delegate? cb_getCopyUrlIcon;
#pragma warning disable 0169
		static Delegate GetGetCopyUrlIconHandler ()
		{
			if (cb_getCopyUrlIcon == null)
				cb_getCopyUrlIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCopyUrlIcon);
			return cb_getCopyUrlIcon;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a new local reference to the drawable's Java object, or a
		/// null reference when the property returns null.
		/// </summary>
		static IntPtr n_GetCopyUrlIcon (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CopyUrlIcon);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Drawable getter differs from the string getters only in how the result is converted.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable? CopyUrlIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getCopyUrlIcon' and count(parameter)=0]"
			[Register ("getCopyUrlIcon", "()Landroid/graphics/drawable/Drawable;", "GetGetCopyUrlIconHandler")]
			get {
				const string __id = "getCopyUrlIcon.()Landroid/graphics/drawable/Drawable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject returns a managed Drawable for the returned Java object, or null for a
				// Java null. TransferLocalRef makes it responsible for the local reference from
				// the call.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getDefaultURL;
#pragma warning disable 0169
		static Delegate GetGetDefaultURLHandler ()
		{
			if (cb_getDefaultURL == null)
				cb_getDefaultURL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultURL);
			return cb_getDefaultURL;
		}

		static IntPtr n_GetDefaultURL (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DefaultURL);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same string round trip as CopyURlText, bound to getDefaultURL.
		/// </summary>
		public virtual unsafe string? DefaultURL {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getDefaultURL' and count(parameter)=0]"
			[Register ("getDefaultURL", "()Ljava/lang/String;", "GetGetDefaultURLHandler")]
			get {
				const string __id = "getDefaultURL.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is released by GetString. A Java null yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getDialogThemeResourceID;
#pragma warning disable 0169
		static Delegate GetGetDialogThemeResourceIDHandler ()
		{
			if (cb_getDialogThemeResourceID == null)
				cb_getDialogThemeResourceID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDialogThemeResourceID);
			return cb_getDialogThemeResourceID;
		}

		/// <summary>
		/// A primitive int goes back to Java as is, so unlike the reference getters there is no
		/// local reference to create.
		/// </summary>
		static int n_GetDialogThemeResourceID (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DialogThemeResourceID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int getter: the JNI call returns the value directly and nothing needs releasing.
		/// </summary>
		public virtual unsafe int DialogThemeResourceID {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getDialogThemeResourceID' and count(parameter)=0]"
			[Register ("getDialogThemeResourceID", "()I", "GetGetDialogThemeResourceIDHandler")]
			get {
				const string __id = "getDialogThemeResourceID.()I";
				// The Invoke variant must match the return type in the signature: Int32 for I,
				// Boolean for Z, and Object for any reference type.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getDividerHeight;
#pragma warning disable 0169
		static Delegate GetGetDividerHeightHandler ()
		{
			if (cb_getDividerHeight == null)
				cb_getDividerHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDividerHeight);
			return cb_getDividerHeight;
		}

		static int n_GetDividerHeight (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DividerHeight;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java int unchanged. No unit conversion happens on the managed side.
		/// </summary>
		public virtual unsafe int DividerHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getDividerHeight' and count(parameter)=0]"
			[Register ("getDividerHeight", "()I", "GetGetDividerHeightHandler")]
			get {
				const string __id = "getDividerHeight.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getExcludedFromShareSheet;
#pragma warning disable 0169
		static Delegate GetGetExcludedFromShareSheetHandler ()
		{
			if (cb_getExcludedFromShareSheet == null)
				cb_getExcludedFromShareSheet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExcludedFromShareSheet);
			return cb_getExcludedFromShareSheet;
		}

		static IntPtr n_GetExcludedFromShareSheet (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// JavaList<string>.ToLocalJniHandle turns the managed list returned by an override
			// into a Java list reference for the caller. A null list becomes a Java null.
			return JavaList<string>.ToLocalJniHandle (__this.ExcludedFromShareSheet);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method is declared to return java.util.List. The result is exposed as
		/// IList&lt;string?&gt;, whose elements may be null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string?> ExcludedFromShareSheet {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getExcludedFromShareSheet' and count(parameter)=0]"
			[Register ("getExcludedFromShareSheet", "()Ljava/util/List;", "GetGetExcludedFromShareSheetHandler")]
			get {
				const string __id = "getExcludedFromShareSheet.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the returned Java list and takes over its local reference
				// through TransferLocalRef.
				return JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getIconSize;
#pragma warning disable 0169
		static Delegate GetGetIconSizeHandler ()
		{
			if (cb_getIconSize == null)
				cb_getIconSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIconSize);
			return cb_getIconSize;
		}

		static int n_GetIconSize (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IconSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int getter following the same pattern as DividerHeight, bound to getIconSize.
		/// </summary>
		public virtual unsafe int IconSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getIconSize' and count(parameter)=0]"
			[Register ("getIconSize", "()I", "GetGetIconSizeHandler")]
			get {
				const string __id = "getIconSize.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getIncludedInShareSheet;
#pragma warning disable 0169
		static Delegate GetGetIncludedInShareSheetHandler ()
		{
			if (cb_getIncludedInShareSheet == null)
				cb_getIncludedInShareSheet = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIncludedInShareSheet);
			return cb_getIncludedInShareSheet;
		}

		static IntPtr n_GetIncludedInShareSheet (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same list conversion as the ExcludedFromShareSheet callback, applied to
			// IncludedInShareSheet.
			return JavaList<string>.ToLocalJniHandle (__this.IncludedInShareSheet);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java-side list of package names to include. It is read the same way as
		/// ExcludedFromShareSheet.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string?> IncludedInShareSheet {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getIncludedInShareSheet' and count(parameter)=0]"
			[Register ("getIncludedInShareSheet", "()Ljava/util/List;", "GetGetIncludedInShareSheetHandler")]
			get {
				const string __id = "getIncludedInShareSheet.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getIsFullWidthStyle;
#pragma warning disable 0169
		static Delegate GetGetIsFullWidthStyleHandler ()
		{
			if (cb_getIsFullWidthStyle == null)
				cb_getIsFullWidthStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIsFullWidthStyle);
			return cb_getIsFullWidthStyle;
		}

		/// <summary>
		/// Bool entry for overrides of IsFullWidthStyle. The value is returned to Java without
		/// conversion code.
		/// </summary>
		static bool n_GetIsFullWidthStyle (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFullWidthStyle;
		}
#pragma warning restore 0169

		/// <summary>
		/// Boolean getter bound to the ()Z signature. It reads the current flag from the Java
		/// object on every access.
		/// </summary>
		public virtual unsafe bool IsFullWidthStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getIsFullWidthStyle' and count(parameter)=0]"
			[Register ("getIsFullWidthStyle", "()Z", "GetGetIsFullWidthStyleHandler")]
			get {
				const string __id = "getIsFullWidthStyle.()Z";
				// InvokeVirtualBooleanMethod matches the Z return type, so the result needs no
				// reference handling.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getMessageBody;
#pragma warning disable 0169
		static Delegate GetGetMessageBodyHandler ()
		{
			if (cb_getMessageBody == null)
				cb_getMessageBody = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageBody);
			return cb_getMessageBody;
		}

		static IntPtr n_GetMessageBody (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's MessageBody to Java as a new Java string, with null passed
			// through as a Java null.
			return JNIEnv.NewString (__this.MessageBody);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read back from the Java object on each access rather than cached in managed code.
		/// </summary>
		public virtual unsafe string? MessageBody {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getMessageBody' and count(parameter)=0]"
			[Register ("getMessageBody", "()Ljava/lang/String;", "GetGetMessageBodyHandler")]
			get {
				const string __id = "getMessageBody.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMessageTitle;
#pragma warning disable 0169
		static Delegate GetGetMessageTitleHandler ()
		{
			if (cb_getMessageTitle == null)
				cb_getMessageTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMessageTitle);
			return cb_getMessageTitle;
		}

		static IntPtr n_GetMessageTitle (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.MessageTitle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Like MessageBody, bound to getMessageTitle. Each read crosses into Java.
		/// </summary>
		public virtual unsafe string? MessageTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getMessageTitle' and count(parameter)=0]"
			[Register ("getMessageTitle", "()Ljava/lang/String;", "GetGetMessageTitleHandler")]
			get {
				const string __id = "getMessageTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMoreOptionIcon;
#pragma warning disable 0169
		static Delegate GetGetMoreOptionIconHandler ()
		{
			if (cb_getMoreOptionIcon == null)
				cb_getMoreOptionIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMoreOptionIcon);
			return cb_getMoreOptionIcon;
		}

		static IntPtr n_GetMoreOptionIcon (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a local reference to the override's drawable, or null.
			return JNIEnv.ToLocalJniHandle (__this.MoreOptionIcon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same Drawable conversion as CopyUrlIcon, bound to getMoreOptionIcon.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable? MoreOptionIcon {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getMoreOptionIcon' and count(parameter)=0]"
			[Register ("getMoreOptionIcon", "()Landroid/graphics/drawable/Drawable;", "GetGetMoreOptionIconHandler")]
			get {
				const string __id = "getMoreOptionIcon.()Landroid/graphics/drawable/Drawable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMoreOptionText;
#pragma warning disable 0169
		static Delegate GetGetMoreOptionTextHandler ()
		{
			if (cb_getMoreOptionText == null)
				cb_getMoreOptionText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMoreOptionText);
			return cb_getMoreOptionText;
		}

		static IntPtr n_GetMoreOptionText (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's string to a new Java string for the caller.
			return JNIEnv.NewString (__this.MoreOptionText);
		}
#pragma warning restore 0169

		/// <summary>
		/// String getter bound to getMoreOptionText. A Java null yields null.
		/// </summary>
		public virtual unsafe string? MoreOptionText {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getMoreOptionText' and count(parameter)=0]"
			[Register ("getMoreOptionText", "()Ljava/lang/String;", "GetGetMoreOptionTextHandler")]
			get {
				const string __id = "getMoreOptionText.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPreferredOptions;
#pragma warning disable 0169
		static Delegate GetGetPreferredOptionsHandler ()
		{
			if (cb_getPreferredOptions == null)
				cb_getPreferredOptions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPreferredOptions);
			return cb_getPreferredOptions;
		}

		static IntPtr n_GetPreferredOptions (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's list of SHARE_WITH wrappers back into a Java list, passing
			// each element by its Java handle.
			return JavaList<SharingHelper.SHARE_WITH>.ToLocalJniHandle (__this.PreferredOptions);
		}
#pragma warning restore 0169

		/// <summary>
		/// The Java method is declared to return java.util.ArrayList. It is exposed through IList,
		/// with each element given as a SHARE_WITH wrapper that may be null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH?> PreferredOptions {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getPreferredOptions' and count(parameter)=0]"
			[Register ("getPreferredOptions", "()Ljava/util/ArrayList;", "GetGetPreferredOptionsHandler")]
			get {
				const string __id = "getPreferredOptions.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The element type parameter makes the wrapper present each Java element as a
				// SHARE_WITH wrapper.
				return JavaList<SharingHelper.SHARE_WITH>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getSharingTitle;
#pragma warning disable 0169
		static Delegate GetGetSharingTitleHandler ()
		{
			if (cb_getSharingTitle == null)
				cb_getSharingTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSharingTitle);
			return cb_getSharingTitle;
		}

		static IntPtr n_GetSharingTitle (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's title string to Java as a new Java string.
			return JNIEnv.NewString (__this.SharingTitle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to getSharingTitle. The string setter SetSharingTitle below passes its value
		/// through the same Java object.
		/// </summary>
		public virtual unsafe string? SharingTitle {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getSharingTitle' and count(parameter)=0]"
			[Register ("getSharingTitle", "()Ljava/lang/String;", "GetGetSharingTitleHandler")]
			get {
				const string __id = "getSharingTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSharingTitleView;
#pragma warning disable 0169
		static Delegate GetGetSharingTitleViewHandler ()
		{
			if (cb_getSharingTitleView == null)
				cb_getSharingTitleView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSharingTitleView);
			return cb_getSharingTitleView;
		}

		static IntPtr n_GetSharingTitleView (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a local reference to the override's View, or a Java null.
			return JNIEnv.ToLocalJniHandle (__this.SharingTitleView);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a managed View wrapper for the Java view, or null when Java returns null.
		/// </summary>
		public virtual unsafe global::Android.Views.View? SharingTitleView {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getSharingTitleView' and count(parameter)=0]"
			[Register ("getSharingTitleView", "()Landroid/view/View;", "GetGetSharingTitleViewHandler")]
			get {
				const string __id = "getSharingTitleView.()Landroid/view/View;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getStyleResourceID;
#pragma warning disable 0169
		static Delegate GetGetStyleResourceIDHandler ()
		{
			if (cb_getStyleResourceID == null)
				cb_getStyleResourceID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStyleResourceID);
			return cb_getStyleResourceID;
		}

		static int n_GetStyleResourceID (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's int unchanged.
			return __this.StyleResourceID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int getter bound to getStyleResourceID. The value is read from the Java object on each
		/// access.
		/// </summary>
		public virtual unsafe int StyleResourceID {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getStyleResourceID' and count(parameter)=0]"
			[Register ("getStyleResourceID", "()I", "GetGetStyleResourceIDHandler")]
			get {
				const string __id = "getStyleResourceID.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getUrlCopiedMessage;
#pragma warning disable 0169
		static Delegate GetGetUrlCopiedMessageHandler ()
		{
			if (cb_getUrlCopiedMessage == null)
				cb_getUrlCopiedMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlCopiedMessage);
			return cb_getUrlCopiedMessage;
		}

		static IntPtr n_GetUrlCopiedMessage (IntPtr jnienv, IntPtr native__this)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UrlCopiedMessage);
		}
#pragma warning restore 0169

		/// <summary>
		/// String getter bound to getUrlCopiedMessage. A Java null yields null.
		/// </summary>
		public virtual unsafe string? UrlCopiedMessage {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='getUrlCopiedMessage' and count(parameter)=0]"
			[Register ("getUrlCopiedMessage", "()Ljava/lang/String;", "GetGetUrlCopiedMessageHandler")]
			get {
				const string __id = "getUrlCopiedMessage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed entry of AddPreferredSharingOption, filled
		/// lazily by the getter below.
		/// </summary>
		static Delegate? cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_;
#pragma warning disable 0169
		static Delegate GetAddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_Handler ()
		{
			if (cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ == null)
				cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_);
			return cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_;
		}

		/// <summary>
		/// Entry point for a Java call into a managed override of AddPreferredSharingOption. It
		/// converts the Java argument, calls the virtual method, and returns the resulting style to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_AddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preferredOption)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped without taking over the reference Java passed. A Java null
			// comes out as null.
			IO.Branch.Referral.SharingHelper.SHARE_WITH? preferredOption = global::Java.Lang.Object.GetObject<IO.Branch.Referral.SharingHelper.SHARE_WITH> (native_preferredOption, JniHandleOwnership.DoNotTransfer)!;
			// If the override returns null, Java receives a null reference.
			return JNIEnv.ToLocalJniHandle (__this.AddPreferredSharingOption (preferredOption));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='addPreferredSharingOption' and count(parameter)=1 and parameter[1][@type='io.branch.referral.SharingHelper.SHARE_WITH']]"
		[Register ("addPreferredSharingOption", "(Lio/branch/referral/SharingHelper$SHARE_WITH;)Lio/branch/referral/util/ShareSheetStyle;", "GetAddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? AddPreferredSharingOption (global::IO.Branch.Referral.SharingHelper.SHARE_WITH? preferredOption)
		{
			// There is nothing to release here. The finally block only keeps preferredOption
			// reachable while its raw handle sits in __args.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null option is sent to Java as a null reference. Otherwise the wrapper's own
				// handle is used, so no extra reference is created.
				__args [0] = new global::Java.Interop.JniArgumentValue ((preferredOption == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferredOption).Handle);
				var __id = "addPreferredSharingOption.(Lio/branch/referral/SharingHelper$SHARE_WITH;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is resolved from what the Java method returned. In a chain such as
				// style.AddPreferredSharingOption(a).AddPreferredSharingOption(b), the second call
				// starts from that returned object.
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (preferredOption);
			}
		}

		static Delegate? cb_excludeFromShareSheet_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExcludeFromShareSheet_Ljava_lang_String_Handler ()
		{
			if (cb_excludeFromShareSheet_Ljava_lang_String_ == null)
				cb_excludeFromShareSheet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeFromShareSheet_Ljava_lang_String_);
			return cb_excludeFromShareSheet_Ljava_lang_String_;
		}

		static IntPtr n_ExcludeFromShareSheet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageName)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java argument into a .NET string. DoNotTransfer leaves the
			// reference owned by the Java caller.
			string? packageName = JNIEnv.GetString (native_packageName, JniHandleOwnership.DoNotTransfer);
			// The override's returned style is passed back as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.ExcludeFromShareSheet (packageName));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='excludeFromShareSheet' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("excludeFromShareSheet", "(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetExcludeFromShareSheet_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? ExcludeFromShareSheet (string? packageName)
		{
			// Created before the try so the finally block always releases it. A null package name
			// gives a zero handle, which Java receives as null.
			IntPtr native_packageName = JNIEnv.NewString (packageName);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_packageName);
				var __id = "excludeFromShareSheet.(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The __id includes the full signature, so this String overload and the String[]
				// and List overloads get separate entries in the _members cache.
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releasing a zero handle from a null input does nothing.
				JNIEnv.DeleteLocalRef (native_packageName);
			}
		}

		static Delegate? cb_excludeFromShareSheet_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExcludeFromShareSheet_arrayLjava_lang_String_Handler ()
		{
			if (cb_excludeFromShareSheet_arrayLjava_lang_String_ == null)
				cb_excludeFromShareSheet_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeFromShareSheet_arrayLjava_lang_String_);
			return cb_excludeFromShareSheet_arrayLjava_lang_String_;
		}

		static IntPtr n_ExcludeFromShareSheet_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageName)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray copies the Java String[] into a new managed array, or yields null for a
			// Java null.
			string[]? packageName = (string[]?) JNIEnv.GetArray (native_packageName, JniHandleOwnership.DoNotTransfer, typeof (string));
			// The result is computed before the copy-back below, because the override may change
			// the array it was given.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ExcludeFromShareSheet (packageName));
			// Element changes made by the override are copied back into the Java array, so the
			// Java caller sees them. A null array has nothing to copy.
			if (packageName != null)
				JNIEnv.CopyArray (packageName, native_packageName);
			// The handle was produced before the copy-back, so the order of the two steps does not
			// affect the returned value.
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='excludeFromShareSheet' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("excludeFromShareSheet", "([Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetExcludeFromShareSheet_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? ExcludeFromShareSheet (string?[]? packageName)
		{
			// NewArray copies the managed array into a new Java String[] held as a local
			// reference. A null array gives a zero handle.
			IntPtr native_packageName = JNIEnv.NewArray (packageName);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_packageName);
				var __id = "excludeFromShareSheet.([Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null input produced a Java array. Its elements are copied back, so
				// for an input of two names, any element the Java method replaced shows up in the
				// caller's array afterwards. The temporary Java array is then released.
				if (packageName != null) {
					JNIEnv.CopyArray (native_packageName, packageName);
					JNIEnv.DeleteLocalRef (native_packageName);
				}
				// Keeps the managed array reachable until the copy-back has finished.
				GC.KeepAlive (packageName);
			}
		}

		static Delegate? cb_excludeFromShareSheet_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetExcludeFromShareSheet_Ljava_util_List_Handler ()
		{
			if (cb_excludeFromShareSheet_Ljava_util_List_ == null)
				cb_excludeFromShareSheet_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeFromShareSheet_Ljava_util_List_);
			return cb_excludeFromShareSheet_Ljava_util_List_;
		}

		static IntPtr n_ExcludeFromShareSheet_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageNames)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// FromJniHandle wraps the Java list as an IList<string?> without taking over the Java
			// caller's reference.
			global::System.Collections.Generic.IList<string?>? packageNames = JavaList<string>.FromJniHandle (native_packageNames, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExcludeFromShareSheet (packageNames));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='excludeFromShareSheet' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("excludeFromShareSheet", "(Ljava/util/List;)Lio/branch/referral/util/ShareSheetStyle;", "GetExcludeFromShareSheet_Ljava_util_List_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? ExcludeFromShareSheet (global::System.Collections.Generic.IList<string?>? packageNames)
		{
			// ToLocalJniHandle creates a Java list reference for the managed list, or a Java null
			// for a null list. It is released in the finally block once the call returns.
			IntPtr native_packageNames = JavaList<string>.ToLocalJniHandle (packageNames);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_packageNames);
				var __id = "excludeFromShareSheet.(Ljava/util/List;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the list reference made for this call only. A list the Java object kept
				// remains reachable from Java.
				JNIEnv.DeleteLocalRef (native_packageNames);
				// Keeps the managed list reachable until its Java counterpart has been used.
				GC.KeepAlive (packageNames);
			}
		}

		static Delegate? cb_includeInShareSheet_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIncludeInShareSheet_Ljava_lang_String_Handler ()
		{
			if (cb_includeInShareSheet_Ljava_lang_String_ == null)
				cb_includeInShareSheet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_IncludeInShareSheet_Ljava_lang_String_);
			return cb_includeInShareSheet_Ljava_lang_String_;
		}

		static IntPtr n_IncludeInShareSheet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageName)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same argument conversion as the string ExcludeFromShareSheet callback.
			string? packageName = JNIEnv.GetString (native_packageName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IncludeInShareSheet (packageName));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='includeInShareSheet' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("includeInShareSheet", "(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetIncludeInShareSheet_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? IncludeInShareSheet (string? packageName)
		{
			// Same local-reference lifetime as the string ExcludeFromShareSheet overload: created
			// before the try, released in the finally block.
			IntPtr native_packageName = JNIEnv.NewString (packageName);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_packageName);
				var __id = "includeInShareSheet.(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released whether or not the Java call throws.
				JNIEnv.DeleteLocalRef (native_packageName);
			}
		}

		static Delegate? cb_includeInShareSheet_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIncludeInShareSheet_arrayLjava_lang_String_Handler ()
		{
			if (cb_includeInShareSheet_arrayLjava_lang_String_ == null)
				cb_includeInShareSheet_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_IncludeInShareSheet_arrayLjava_lang_String_);
			return cb_includeInShareSheet_arrayLjava_lang_String_;
		}

		static IntPtr n_IncludeInShareSheet_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageName)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a managed array before the override runs.
			string[]? packageName = (string[]?) JNIEnv.GetArray (native_packageName, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IncludeInShareSheet (packageName));
			// Copies the override's element changes back into the Java array, skipping a null
			// array.
			if (packageName != null)
				JNIEnv.CopyArray (packageName, native_packageName);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='includeInShareSheet' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("includeInShareSheet", "([Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetIncludeInShareSheet_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? IncludeInShareSheet (string?[]? packageName)
		{
			// A null array gives a zero handle, and nothing is then copied back or deleted.
			IntPtr native_packageName = JNIEnv.NewArray (packageName);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_packageName);
				var __id = "includeInShareSheet.([Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy back first, then delete. Reversing the order would read from a released
				// reference.
				if (packageName != null) {
					JNIEnv.CopyArray (native_packageName, packageName);
					JNIEnv.DeleteLocalRef (native_packageName);
				}
				GC.KeepAlive (packageName);
			}
		}

		static Delegate? cb_includeInShareSheet_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetIncludeInShareSheet_Ljava_util_List_Handler ()
		{
			if (cb_includeInShareSheet_Ljava_util_List_ == null)
				cb_includeInShareSheet_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_IncludeInShareSheet_Ljava_util_List_);
			return cb_includeInShareSheet_Ljava_util_List_;
		}

		static IntPtr n_IncludeInShareSheet_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageNames)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Java list without taking over its reference.
			global::System.Collections.Generic.IList<string?>? packageNames = JavaList<string>.FromJniHandle (native_packageNames, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IncludeInShareSheet (packageNames));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='includeInShareSheet' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("includeInShareSheet", "(Ljava/util/List;)Lio/branch/referral/util/ShareSheetStyle;", "GetIncludeInShareSheet_Ljava_util_List_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? IncludeInShareSheet (global::System.Collections.Generic.IList<string?>? packageNames)
		{
			// Temporary Java list reference for the argument, released in finally after the call.
			IntPtr native_packageNames = JavaList<string>.ToLocalJniHandle (packageNames);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_packageNames);
				var __id = "includeInShareSheet.(Ljava/util/List;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The managed list is kept alive until the finally block has run.
				JNIEnv.DeleteLocalRef (native_packageNames);
				GC.KeepAlive (packageNames);
			}
		}

		static Delegate? cb_setAsFullWidthStyle_Z;
#pragma warning disable 0169
		static Delegate GetSetAsFullWidthStyle_ZHandler ()
		{
			if (cb_setAsFullWidthStyle_Z == null)
				cb_setAsFullWidthStyle_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetAsFullWidthStyle_Z);
			return cb_setAsFullWidthStyle_Z;
		}

		/// <summary>
		/// The boolean arrives already marshalled, so only the peer lookup and the result
		/// conversion remain.
		/// </summary>
		static IntPtr n_SetAsFullWidthStyle_Z (IntPtr jnienv, IntPtr native__this, bool setFullWidthStyle)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetAsFullWidthStyle (setFullWidthStyle));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setAsFullWidthStyle' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAsFullWidthStyle", "(Z)Lio/branch/referral/util/ShareSheetStyle;", "GetSetAsFullWidthStyle_ZHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetAsFullWidthStyle (bool setFullWidthStyle)
		{
			// A bool argument creates no JNI reference, so unlike the string and object overloads
			// this method needs neither try/finally nor KeepAlive.
			const string __id = "setAsFullWidthStyle.(Z)Lio/branch/referral/util/ShareSheetStyle;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The value is passed unchanged to the Java setter.
			__args [0] = new global::Java.Interop.JniArgumentValue (setFullWidthStyle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_SetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_);
			return cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_SetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon, IntPtr native_label, IntPtr native_message)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each argument is converted to its managed form: the drawable to a wrapper and the
			// two strings to .NET copies. None of Java's references are taken over.
			global::Android.Graphics.Drawables.Drawable? icon = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_icon, JniHandleOwnership.DoNotTransfer)!;
			string? label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			// The three arguments reach the override in the same order as the Java signature.
			return JNIEnv.ToLocalJniHandle (__this.SetCopyUrlStyle (icon, label, message));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setCopyUrlStyle' and count(parameter)=3 and parameter[1][@type='android.graphics.drawable.Drawable'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("setCopyUrlStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetSetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetCopyUrlStyle (global::Android.Graphics.Drawables.Drawable? icon, string? label, string? message)
		{
			// Both strings are created before the try so both are released in finally. The icon
			// needs no new reference because its wrapper already holds one.
			IntPtr native_label = JNIEnv.NewString (label);
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				// A null icon is passed to Java as a null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) icon).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_label);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_message);
				var __id = "setCopyUrlStyle.(Landroid/graphics/drawable/Drawable;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both temporary strings are deleted even if the Java call throws. Deleting a zero
				// handle from a null input does nothing.
				JNIEnv.DeleteLocalRef (native_label);
				JNIEnv.DeleteLocalRef (native_message);
				// Keeps the icon wrapper alive until the Java call that used its raw handle has
				// returned.
				GC.KeepAlive (icon);
			}
		}

		static Delegate? cb_setCopyUrlStyle_III;
#pragma warning disable 0169
		static Delegate GetSetCopyUrlStyle_IIIHandler ()
		{
			if (cb_setCopyUrlStyle_III == null)
				cb_setCopyUrlStyle_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_SetCopyUrlStyle_III);
			return cb_setCopyUrlStyle_III;
		}

		/// <summary>
		/// The three int IDs arrive as plain values and are forwarded unchanged.
		/// </summary>
		static IntPtr n_SetCopyUrlStyle_III (IntPtr jnienv, IntPtr native__this, int drawableIconID, int stringLabelID, int stringMessageID)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetCopyUrlStyle (drawableIconID, stringLabelID, stringMessageID));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setCopyUrlStyle' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setCopyUrlStyle", "(III)Lio/branch/referral/util/ShareSheetStyle;", "GetSetCopyUrlStyle_IIIHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetCopyUrlStyle (int drawableIconID, int stringLabelID, int stringMessageID)
		{
			// The resource-ID counterpart of the Drawable/String overload, told apart in _members
			// by the (III) signature. The ints are passed as given, so any value, including 0 or a
			// negative number, reaches Java unchanged.
			const string __id = "setCopyUrlStyle.(III)Lio/branch/referral/util/ShareSheetStyle;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (drawableIconID);
			__args [1] = new global::Java.Interop.JniArgumentValue (stringLabelID);
			__args [2] = new global::Java.Interop.JniArgumentValue (stringMessageID);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setDefaultURL_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDefaultURL_Ljava_lang_String_Handler ()
		{
			if (cb_setDefaultURL_Ljava_lang_String_ == null)
				cb_setDefaultURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDefaultURL_Ljava_lang_String_);
			return cb_setDefaultURL_Ljava_lang_String_;
		}

		static IntPtr n_SetDefaultURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDefaultURL (url));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setDefaultURL' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDefaultURL", "(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetSetDefaultURL_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetDefaultURL (string? url)
		{
			// A null URL becomes a Java null. The local string is released in finally after the
			// call.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_url);
				var __id = "setDefaultURL.(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the temporary Java string whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		static Delegate? cb_setDialogThemeResourceID_I;
#pragma warning disable 0169
		static Delegate GetSetDialogThemeResourceID_IHandler ()
		{
			if (cb_setDialogThemeResourceID_I == null)
				cb_setDialogThemeResourceID_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetDialogThemeResourceID_I);
			return cb_setDialogThemeResourceID_I;
		}

		static IntPtr n_SetDialogThemeResourceID_I (IntPtr jnienv, IntPtr native__this, int styleResourceID)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetDialogThemeResourceID (styleResourceID));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setDialogThemeResourceID' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDialogThemeResourceID", "(I)Lio/branch/referral/util/ShareSheetStyle;", "GetSetDialogThemeResourceID_IHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetDialogThemeResourceID (int styleResourceID)
		{
			// No range check on the managed side: the int reaches the Java setter exactly as
			// passed.
			const string __id = "setDialogThemeResourceID.(I)Lio/branch/referral/util/ShareSheetStyle;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (styleResourceID);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setDividerHeight_I;
#pragma warning disable 0169
		static Delegate GetSetDividerHeight_IHandler ()
		{
			if (cb_setDividerHeight_I == null)
				cb_setDividerHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetDividerHeight_I);
			return cb_setDividerHeight_I;
		}

		static IntPtr n_SetDividerHeight_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetDividerHeight (height));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setDividerHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDividerHeight", "(I)Lio/branch/referral/util/ShareSheetStyle;", "GetSetDividerHeight_IHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetDividerHeight (int height)
		{
			// The height is passed through unchanged, so a value such as -1 reaches Java as -1.
			const string __id = "setDividerHeight.(I)Lio/branch/referral/util/ShareSheetStyle;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (height);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setIconSize_I;
#pragma warning disable 0169
		static Delegate GetSetIconSize_IHandler ()
		{
			if (cb_setIconSize_I == null)
				cb_setIconSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetIconSize_I);
			return cb_setIconSize_I;
		}

		static IntPtr n_SetIconSize_I (IntPtr jnienv, IntPtr native__this, int iconSize)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetIconSize (iconSize));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setIconSize' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setIconSize", "(I)Lio/branch/referral/util/ShareSheetStyle;", "GetSetIconSize_IHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetIconSize (int iconSize)
		{
			// The size is forwarded as given, with no conversion or check in managed code.
			const string __id = "setIconSize.(I)Lio/branch/referral/util/ShareSheetStyle;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (iconSize);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Handler ()
		{
			if (cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ == null)
				cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_);
			return cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_;
		}

		static IntPtr n_SetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon, IntPtr native_label)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The icon wrapper is looked up without taking over Java's reference. A Java null
			// gives null.
			global::Android.Graphics.Drawables.Drawable? icon = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_icon, JniHandleOwnership.DoNotTransfer)!;
			string? label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMoreOptionStyle (icon, label));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setMoreOptionStyle' and count(parameter)=2 and parameter[1][@type='android.graphics.drawable.Drawable'] and parameter[2][@type='java.lang.String']]"
		[Register ("setMoreOptionStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetSetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetMoreOptionStyle (global::Android.Graphics.Drawables.Drawable? icon, string? label)
		{
			// Only the label needs a temporary Java string. The icon is passed by its wrapper's
			// existing handle.
			IntPtr native_label = JNIEnv.NewString (label);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null icon is sent as a null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) icon).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_label);
				var __id = "setMoreOptionStyle.(Landroid/graphics/drawable/Drawable;Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the label string and holds the icon wrapper until the call is done.
				JNIEnv.DeleteLocalRef (native_label);
				GC.KeepAlive (icon);
			}
		}

		static Delegate? cb_setMoreOptionStyle_II;
#pragma warning disable 0169
		static Delegate GetSetMoreOptionStyle_IIHandler ()
		{
			if (cb_setMoreOptionStyle_II == null)
				cb_setMoreOptionStyle_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_SetMoreOptionStyle_II);
			return cb_setMoreOptionStyle_II;
		}

		/// <summary>
		/// The two IDs are forwarded unchanged to the managed method.
		/// </summary>
		static IntPtr n_SetMoreOptionStyle_II (IntPtr jnienv, IntPtr native__this, int drawableIconID, int stringLabelID)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetMoreOptionStyle (drawableIconID, stringLabelID));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setMoreOptionStyle' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setMoreOptionStyle", "(II)Lio/branch/referral/util/ShareSheetStyle;", "GetSetMoreOptionStyle_IIHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetMoreOptionStyle (int drawableIconID, int stringLabelID)
		{
			// Int overload told apart from the Drawable/String one by the (II) signature in __id.
			// Both values are passed to Java as given.
			const string __id = "setMoreOptionStyle.(II)Lio/branch/referral/util/ShareSheetStyle;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (drawableIconID);
			__args [1] = new global::Java.Interop.JniArgumentValue (stringLabelID);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setSharingTitle_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetSetSharingTitle_Landroid_view_View_Handler ()
		{
			if (cb_setSharingTitle_Landroid_view_View_ == null)
				cb_setSharingTitle_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSharingTitle_Landroid_view_View_);
			return cb_setSharingTitle_Landroid_view_View_;
		}

		static IntPtr n_SetSharingTitle_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_titleView)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java view without taking over the caller's reference.
			global::Android.Views.View? titleView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_titleView, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetSharingTitle (titleView));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setSharingTitle' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("setSharingTitle", "(Landroid/view/View;)Lio/branch/referral/util/ShareSheetStyle;", "GetSetSharingTitle_Landroid_view_View_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetSharingTitle (global::Android.Views.View? titleView)
		{
			// There is nothing to release here. The finally block only keeps titleView reachable
			// while its raw handle is in __args.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null view is passed as a Java null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue ((titleView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) titleView).Handle);
				var __id = "setSharingTitle.(Landroid/view/View;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (titleView);
			}
		}

		static Delegate? cb_setSharingTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSharingTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setSharingTitle_Ljava_lang_String_ == null)
				cb_setSharingTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSharingTitle_Ljava_lang_String_);
			return cb_setSharingTitle_Ljava_lang_String_;
		}

		static IntPtr n_SetSharingTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java title into a .NET string before calling the override.
			string? title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSharingTitle (title));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setSharingTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSharingTitle", "(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;", "GetSetSharingTitle_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetSharingTitle (string? title)
		{
			// This overload and the View overload are told apart by parameter type. A bare null
			// argument matches both in C#, so a caller has to cast it to pick one.
			IntPtr native_title = JNIEnv.NewString (title);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_title);
				var __id = "setSharingTitle.(Ljava/lang/String;)Lio/branch/referral/util/ShareSheetStyle;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_title);
			}
		}

		static Delegate? cb_setStyleResourceID_I;
#pragma warning disable 0169
		static Delegate GetSetStyleResourceID_IHandler ()
		{
			if (cb_setStyleResourceID_I == null)
				cb_setStyleResourceID_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetStyleResourceID_I);
			return cb_setStyleResourceID_I;
		}

		static IntPtr n_SetStyleResourceID_I (IntPtr jnienv, IntPtr native__this, int styleResourceID)
		{
			IO.Branch.Referral.Util.ShareSheetStyle __this = global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetStyleResourceID (styleResourceID));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.referral.util']/class[@name='ShareSheetStyle']/method[@name='setStyleResourceID' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setStyleResourceID", "(I)Lio/branch/referral/util/ShareSheetStyle;", "GetSetStyleResourceID_IHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.ShareSheetStyle? SetStyleResourceID (int styleResourceID)
		{
			// The resource ID is passed through unchanged. The result is the ShareSheetStyle the
			// Java setter returned, resolved like every other chained call.
			const string __id = "setStyleResourceID.(I)Lio/branch/referral/util/ShareSheetStyle;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (styleResourceID);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<IO.Branch.Referral.Util.ShareSheetStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
