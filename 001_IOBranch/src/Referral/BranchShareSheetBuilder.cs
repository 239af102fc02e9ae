/*
 * Lets managed code configure and launch a Java share-sheet builder: every property read, setter
 * and the final ShareLink call forwards over JNI to the Java method of the same name, using the
 * static _members table. Strings, arrays, lists and peer objects are turned into JNI references on
 * the way in and back into managed values on the way out. Either public constructor creates the
 * Java object, while the protected one adopts an existing reference. For each member, a lazily
 * cached delegate and a static n_ entry point let Java call back into managed overrides in
 * subclasses. ShareLink passes no arguments, so any configuration has to reach the Java object
 * through the earlier calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using IO.Branch.Referral;
using Java.Util;
using static IO.Branch.Referral.SharingHelper;
using Handler = Android.OS.Handler;

namespace IO.Branch.Referral
{
    /**
		 * <p>
		 * Creates a builder class for configuring and applying a share dialog for Branch Link Sharing.
		 * </p>
		 *
		 * <p>
		 * Configure the dialog with the builder methods, then call {@link #shareLink} to launch it.
		 * </p>
		 */
    [Register ("io/branch/referral/BranchShareSheetBuilder", DoNotGenerateAcw=true)]
    public class BranchShareSheetBuilder : global::Java.Lang.Object
    {
        /// <summary>
        /// Binds this managed type to the Java class named in the string. Every call in the class
        /// finds its Java method through this table, using a key made of the method name, a dot and
        /// the JNI signature. Because it is static, all instances share one table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/BranchShareSheetBuilder", typeof (BranchShareSheetBuilder));

        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared peer table. It is the same value
        /// that ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime this type's member table, so that base-class plumbing resolves methods
        /// against this Java class and not a parent's. The two browsable attributes only hide the
        /// member from debugger and editor listings.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// With ThresholdType, this lets the runtime tell an instance of exactly this type from a
        /// managed subclass. For a subclass, calls through the members here are dispatched
        /// non-virtually to this Java class's implementation, so an override that calls base does
        /// not loop back into itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// The managed type stored in _members. The runtime compares it with the instance's runtime
        /// type to choose virtual or non-virtual dispatch.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists instead of creating a new one. The transfer
        /// value says whether this wrapper takes over the incoming reference or leaves it with the
        /// caller. The runtime uses this path when a builder first reaches managed code from Java,
        /// for example as a return value.
        /// </summary>
        protected BranchShareSheetBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java builder from an activity and a short link builder. The base call
        /// passes IntPtr.Zero, so no Java object is bound yet; the body below creates and binds it.
        /// </summary>
        [Register (".ctor", "(Landroid/app/Activity;Lio/branch/referral/BranchShortLinkBuilder;)V", "")]
        public unsafe BranchShareSheetBuilder (global::Android.App.Activity activity, global::IO.Branch.Referral.BranchShortLinkBuilder shortLinkBuilder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle at this point means a Java instance was already bound before this
            // body ran. Returning here skips creating a second object for the same wrapper.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // The argument block lives on the stack only for this call. A null managed
                // argument becomes IntPtr.Zero, which Java receives as null.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((shortLinkBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) shortLinkBuilder).Handle);
                // Passing GetType() rather than this class lets a managed subclass get an instance
                // of its own Java type. SetHandle adopts the returned reference as the handle this
                // wrapper keeps. FinishCreateInstance then completes construction with the same
                // arguments in the case where the first step did not already run the constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Lio/branch/referral/BranchShortLinkBuilder;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Lio/branch/referral/BranchShortLinkBuilder;)V", this, __args);
            } finally {
                // Keeps the managed arguments reachable until the JNI calls have returned.
                // Otherwise a collection during the call could finalize a wrapper and release a
                // handle that Java is still using.
                global::System.GC.KeepAlive (activity);
                global::System.GC.KeepAlive (shortLinkBuilder);
            }
        }

        /// <summary>
        /// Uses the same creation sequence as the constructor above, but the second argument is a
        /// JSON object of parameters instead of a short link builder.
        /// </summary>
        [Register (".ctor", "(Landroid/app/Activity;Lorg/json/JSONObject;)V", "")]
        public unsafe BranchShareSheetBuilder (global::Android.App.Activity activity, global::Org.Json.JSONObject parameters) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // Each argument follows the same rule as before: an existing peer's handle is
                // passed as it is, and null becomes a zero handle.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
                __args [1] = new JniArgumentValue ((parameters == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parameters).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/app/Activity;Lorg/json/JSONObject;)V", ((object) this).GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/app/Activity;Lorg/json/JSONObject;)V", this, __args);
            } finally {
                // Both arguments stay reachable until construction has finished on the Java side.
                global::System.GC.KeepAlive (activity);
                global::System.GC.KeepAlive (parameters);
            }
        }

        /// <summary>
        /// Cached delegate for the route from Java into the Activity getter. It stays null until
        /// the runtime first asks for it, then is reused.
        /// </summary>
        static Delegate cb_getActivity;
#pragma warning disable 0169
        /// <summary>
        /// Named as the handler in the Register attribute on the Activity getter. The runtime calls
        /// it when a Java subclass wrapper needs a native method bound to a managed override.
        /// CreateDelegate wraps n_GetActivity in the runtime's exception handling for JNI
        /// callbacks.
        /// </summary>
        static Delegate GetGetActivityHandler ()
        {
            if (cb_getActivity == null)
                cb_getActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActivity);
            return cb_getActivity;
        }

        /// <summary>
        /// Entry point that Java calls. jnienv is the calling thread's JNI environment and
        /// native__this is the Java instance. GetObject with DoNotTransfer finds or creates the
        /// managed peer without taking over Java's reference. Reading the virtual property lets an
        /// override run. ToLocalJniHandle returns a new local reference, or zero for null, which
        /// Java owns after the return.
        /// </summary>
        static IntPtr n_GetActivity (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Activity);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the activity held by the Java builder. InvokeVirtualObjectMethod yields a local
        /// reference, and GetObject with TransferLocalRef adopts and releases it. GetObject reuses
        /// the managed wrapper already registered for that Java object if there is one, and gives
        /// null when Java returns null.
        /// </summary>
        public virtual unsafe global::Android.App.Activity Activity {
            [Register ("getActivity", "()Landroid/app/Activity;", "GetGetActivityHandler")]
            get {
                // The lookup key is the Java method name, a dot, then its JNI signature. It must
                // match the Java method exactly, or the lookup fails when the call is made.
                const string __id = "getActivity.()Landroid/app/Activity;";

                return global::Java.Lang.Object.GetObject<global::Android.App.Activity> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cache for the delegate that routes Java calls into the Branch getter.
        /// </summary>
        static Delegate cb_getBranch;
#pragma warning disable 0169
        [Obsolete]
        static Delegate GetGetBranchHandler ()
        {
            if (cb_getBranch == null)
                cb_getBranch = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBranch);
            return cb_getBranch;
        }

        [Obsolete]
        static IntPtr n_GetBranch (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Branch);
        }
#pragma warning restore 0169

        /**
		 *
		 * <p>Get instance of {@link Branch} </p>
		 */
        [Obsolete ("deprecated")]
        public virtual unsafe global::IO.Branch.Referral.AndroidNativeBranch Branch {
            // The Java getter is declared to return io/branch/referral/Branch, which surfaces here
            // as the managed AndroidNativeBranch type. The result is wrapped with TransferLocalRef
            // like the other object getters.
            [Register ("getBranch", "()Lio/branch/referral/Branch;", "GetGetBranchHandler")]
            get {
                const string __id = "getBranch.()Lio/branch/referral/Branch;";

                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Holds the delegate for Java calls into the Callback getter, created on first request.
        /// </summary>
        static Delegate cb_getCallback;
#pragma warning disable 0169
        static Delegate GetGetCallbackHandler ()
        {
            if (cb_getCallback == null)
                cb_getCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCallback);
            return cb_getCallback;
        }

        /// <summary>
        /// Returns the listener that a managed override supplies, as a fresh local reference for
        /// the Java caller.
        /// </summary>
        static IntPtr n_GetCallback (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Callback);
        }
#pragma warning restore 0169

        /// <summary>
        /// The listener is an interface type. GetObject gives back the managed peer already
        /// registered for the returned Java object, or a wrapper that implements the interface. A
        /// null Java result gives null.
        /// </summary>
        public virtual unsafe global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkShareListener Callback {
            [Register ("getCallback", "()Lio/branch/referral/Branch$BranchLinkShareListener;", "GetGetCallbackHandler")]
            get {
                const string __id = "getCallback.()Lio/branch/referral/Branch$BranchLinkShareListener;";

                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkShareListener> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the ChannelPropertiesCallback getter handler.
        /// </summary>
        static Delegate cb_getChannelPropertiesCallback;
#pragma warning disable 0169
        static Delegate GetGetChannelPropertiesCallbackHandler ()
        {
            if (cb_getChannelPropertiesCallback == null)
                cb_getChannelPropertiesCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChannelPropertiesCallback);
            return cb_getChannelPropertiesCallback;
        }

        /// <summary>
        /// Converts the managed channel-properties object back to a local JNI reference for the
        /// Java caller. A null result gives a zero handle.
        /// </summary>
        static IntPtr n_GetChannelPropertiesCallback (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ChannelPropertiesCallback);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the channel-properties object from the Java builder as the managed
        /// IChannelProperties interface, using the same adopt-and-wrap steps as Callback.
        /// </summary>
        public virtual unsafe global::IO.Branch.Referral.AndroidNativeBranch.IChannelProperties ChannelPropertiesCallback {
            [Register ("getChannelPropertiesCallback", "()Lio/branch/referral/Branch$IChannelProperties;", "GetGetChannelPropertiesCallbackHandler")]
            get {
                const string __id = "getChannelPropertiesCallback.()Lio/branch/referral/Branch$IChannelProperties;";

                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch.IChannelProperties> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the getCopyURlText route from Java.
        /// </summary>
        static Delegate cb_getCopyURlText;
#pragma warning disable 0169
        static Delegate GetGetCopyURlTextHandler ()
        {
            if (cb_getCopyURlText == null)
                cb_getCopyURlText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCopyURlText);
            return cb_getCopyURlText;
        }

        /// <summary>
        /// String results go back to Java as a new java.lang.String local reference made by
        /// NewString. A null managed string becomes a null reference.
        /// </summary>
        static IntPtr n_GetCopyURlText (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.CopyURlText);
        }
#pragma warning restore 0169

        /// <summary>
        /// GetString with TransferLocalRef copies the Java string into a managed string and
        /// releases the local reference. A null Java result gives null.
        /// </summary>
        public virtual unsafe string CopyURlText {
            [Register ("getCopyURlText", "()Ljava/lang/String;", "GetGetCopyURlTextHandler")]
            get {
                const string __id = "getCopyURlText.()Ljava/lang/String;";

                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the copy-URL icon getter handler.
        /// </summary>
        static Delegate cb_getCopyUrlIcon;
#pragma warning disable 0169
        static Delegate GetGetCopyUrlIconHandler ()
        {
            if (cb_getCopyUrlIcon == null)
                cb_getCopyUrlIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCopyUrlIcon);
            return cb_getCopyUrlIcon;
        }

        /// <summary>
        /// Returns the managed Drawable as a local reference for Java, or zero if the override
        /// returns null.
        /// </summary>
        static IntPtr n_GetCopyUrlIcon (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CopyUrlIcon);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the icon drawable that the Java builder holds for the copy-URL entry.
        /// </summary>
        public virtual unsafe global::Android.Graphics.Drawables.Drawable CopyUrlIcon {
            [Register ("getCopyUrlIcon", "()Landroid/graphics/drawable/Drawable;", "GetGetCopyUrlIconHandler")]
            get {
                const string __id = "getCopyUrlIcon.()Landroid/graphics/drawable/Drawable;";

                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the default URL getter handler.
        /// </summary>
        static Delegate cb_getDefaultURL;
#pragma warning disable 0169
        static Delegate GetGetDefaultURLHandler ()
        {
            if (cb_getDefaultURL == null)
                cb_getDefaultURL = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultURL);
            return cb_getDefaultURL;
        }

        /// <summary>
        /// Turns the managed default URL into a new Java string for the caller. A null URL becomes
        /// a null reference.
        /// </summary>
        static IntPtr n_GetDefaultURL (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.DefaultURL);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the default URL from the Java builder as a managed string, or null if Java holds
        /// none.
        /// </summary>
        public virtual unsafe string DefaultURL {
            [Register ("getDefaultURL", "()Ljava/lang/String;", "GetGetDefaultURLHandler")]
            get {
                const string __id = "getDefaultURL.()Ljava/lang/String;";

                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the dialog-theme getter. Its delegate type _JniMarshal_PP_I marks an
        /// int return with no parameters.
        /// </summary>
        static Delegate cb_getDialogThemeResourceID;
#pragma warning disable 0169
        static Delegate GetGetDialogThemeResourceIDHandler ()
        {
            if (cb_getDialogThemeResourceID == null)
                cb_getDialogThemeResourceID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDialogThemeResourceID);
            return cb_getDialogThemeResourceID;
        }

        /// <summary>
        /// Primitive results need no reference handling: the int goes straight back through JNI.
        /// </summary>
        static int n_GetDialogThemeResourceID (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DialogThemeResourceID;
        }
#pragma warning restore 0169

        /// <summary>
        /// Read with InvokeVirtualInt32Method. The value is whatever the Java side returns, and
        /// nothing here checks that it names a real resource.
        /// </summary>
        public virtual unsafe int DialogThemeResourceID {
            [Register ("getDialogThemeResourceID", "()I", "GetGetDialogThemeResourceIDHandler")]
            get {
                const string __id = "getDialogThemeResourceID.()I";

                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the divider-height getter handler.
        /// </summary>
        static Delegate cb_getDividerHeight;
#pragma warning disable 0169
        static Delegate GetGetDividerHeightHandler ()
        {
            if (cb_getDividerHeight == null)
                cb_getDividerHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDividerHeight);
            return cb_getDividerHeight;
        }

        /// <summary>
        /// Returns the int from the managed property unchanged to the Java caller.
        /// </summary>
        static int n_GetDividerHeight (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DividerHeight;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the divider height from Java as a plain int. No unit conversion happens on this
        /// side.
        /// </summary>
        public virtual unsafe int DividerHeight {
            [Register ("getDividerHeight", "()I", "GetGetDividerHeightHandler")]
            get {
                const string __id = "getDividerHeight.()I";

                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the icon-size getter handler.
        /// </summary>
        static Delegate cb_getIconSize;
#pragma warning disable 0169
        static Delegate GetGetIconSizeHandler ()
        {
            if (cb_getIconSize == null)
                cb_getIconSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIconSize);
            return cb_getIconSize;
        }

        /// <summary>
        /// Passes the managed IconSize value back to Java as is.
        /// </summary>
        static int n_GetIconSize (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IconSize;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the icon size from the Java builder. Like DividerHeight, it is returned without
        /// conversion.
        /// </summary>
        public virtual unsafe int IconSize {
            [Register ("getIconSize", "()I", "GetGetIconSizeHandler")]
            get {
                const string __id = "getIconSize.()I";

                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the full-width getter. The Z in _JniMarshal_PP_Z is the JNI code for
        /// a boolean return.
        /// </summary>
        static Delegate cb_getIsFullWidthStyle;
#pragma warning disable 0169
        static Delegate GetGetIsFullWidthStyleHandler ()
        {
            if (cb_getIsFullWidthStyle == null)
                cb_getIsFullWidthStyle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetIsFullWidthStyle);
            return cb_getIsFullWidthStyle;
        }

        /// <summary>
        /// The managed bool is returned directly and crosses as a JNI boolean.
        /// </summary>
        static bool n_GetIsFullWidthStyle (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsFullWidthStyle;
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the full-width flag through InvokeVirtualBooleanMethod. SetAsFullWidthStyle is the
        /// matching fluent setter further down.
        /// </summary>
        public virtual unsafe bool IsFullWidthStyle {
            [Register ("getIsFullWidthStyle", "()Z", "GetGetIsFullWidthStyleHandler")]
            get {
                const string __id = "getIsFullWidthStyle.()Z";

                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            }
        }

        /// <summary>
        /// Delegate cache for the more-option icon getter handler.
        /// </summary>
        static Delegate cb_getMoreOptionIcon;
#pragma warning disable 0169
        static Delegate GetGetMoreOptionIconHandler ()
        {
            if (cb_getMoreOptionIcon == null)
                cb_getMoreOptionIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMoreOptionIcon);
            return cb_getMoreOptionIcon;
        }

        /// <summary>
        /// Returns the managed Drawable as a new local reference, or zero for null.
        /// </summary>
        static IntPtr n_GetMoreOptionIcon (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.MoreOptionIcon);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the more-option icon drawable held by the Java builder.
        /// </summary>
        public virtual unsafe global::Android.Graphics.Drawables.Drawable MoreOptionIcon {
            [Register ("getMoreOptionIcon", "()Landroid/graphics/drawable/Drawable;", "GetGetMoreOptionIconHandler")]
            get {
                const string __id = "getMoreOptionIcon.()Landroid/graphics/drawable/Drawable;";

                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the more-option text getter handler.
        /// </summary>
        static Delegate cb_getMoreOptionText;
#pragma warning disable 0169
        static Delegate GetGetMoreOptionTextHandler ()
        {
            if (cb_getMoreOptionText == null)
                cb_getMoreOptionText = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMoreOptionText);
            return cb_getMoreOptionText;
        }

        /// <summary>
        /// Makes a Java string from the managed text for the caller. Null stays null.
        /// </summary>
        static IntPtr n_GetMoreOptionText (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.MoreOptionText);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the more-option label text from Java as a managed string.
        /// </summary>
        public virtual unsafe string MoreOptionText {
            [Register ("getMoreOptionText", "()Ljava/lang/String;", "GetGetMoreOptionTextHandler")]
            get {
                const string __id = "getMoreOptionText.()Ljava/lang/String;";

                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the preferred-options getter handler.
        /// </summary>
        static Delegate cb_getPreferredOptions;
#pragma warning disable 0169
        static Delegate GetGetPreferredOptionsHandler ()
        {
            if (cb_getPreferredOptions == null)
                cb_getPreferredOptions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPreferredOptions);
            return cb_getPreferredOptions;
        }

        /// <summary>
        /// Converts the managed list into a Java list reference for the caller. A null list gives a
        /// zero handle.
        /// </summary>
        static IntPtr n_GetPreferredOptions (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH>.ToLocalJniHandle (__this.PreferredOptions);
        }
#pragma warning restore 0169

        /// <summary>
        /// The Java method returns an ArrayList. FromJniHandle takes over the local reference and
        /// exposes it as a managed IList of SHARE_WITH values, or null when Java returns null.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH> PreferredOptions {
            [Register ("getPreferredOptions", "()Ljava/util/ArrayList;", "GetGetPreferredOptionsHandler")]
            get {
                const string __id = "getPreferredOptions.()Ljava/util/ArrayList;";

                return global::Android.Runtime.JavaList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the share message getter handler.
        /// </summary>
        static Delegate cb_getShareMsg;
#pragma warning disable 0169
        static Delegate GetGetShareMsgHandler ()
        {
            if (cb_getShareMsg == null)
                cb_getShareMsg = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShareMsg);
            return cb_getShareMsg;
        }

        /// <summary>
        /// Returns the managed share message as a new Java string.
        /// </summary>
        static IntPtr n_GetShareMsg (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ShareMsg);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the share message text from the Java builder. SetMessage is the fluent call that
        /// passes a message in.
        /// </summary>
        public virtual unsafe string ShareMsg {
            [Register ("getShareMsg", "()Ljava/lang/String;", "GetGetShareMsgHandler")]
            get {
                const string __id = "getShareMsg.()Ljava/lang/String;";

                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the share subject getter handler.
        /// </summary>
        static Delegate cb_getShareSub;
#pragma warning disable 0169
        static Delegate GetGetShareSubHandler ()
        {
            if (cb_getShareSub == null)
                cb_getShareSub = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShareSub);
            return cb_getShareSub;
        }

        /// <summary>
        /// Converts the managed subject string to a Java string for the caller.
        /// </summary>
        static IntPtr n_GetShareSub (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.ShareSub);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the subject text from Java. SetSubject is the fluent call that passes one in.
        /// </summary>
        public virtual unsafe string ShareSub {
            [Register ("getShareSub", "()Ljava/lang/String;", "GetGetShareSubHandler")]
            get {
                const string __id = "getShareSub.()Ljava/lang/String;";

                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the sharing-title text getter handler.
        /// </summary>
        static Delegate cb_getSharingTitle;
#pragma warning disable 0169
        static Delegate GetGetSharingTitleHandler ()
        {
            if (cb_getSharingTitle == null)
                cb_getSharingTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSharingTitle);
            return cb_getSharingTitle;
        }

        /// <summary>
        /// Returns the managed title as a Java string, or null.
        /// </summary>
        static IntPtr n_GetSharingTitle (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.SharingTitle);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the title text. The view form is read separately through SharingTitleView.
        /// </summary>
        public virtual unsafe string SharingTitle {
            [Register ("getSharingTitle", "()Ljava/lang/String;", "GetGetSharingTitleHandler")]
            get {
                const string __id = "getSharingTitle.()Ljava/lang/String;";

                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the sharing-title view getter handler.
        /// </summary>
        static Delegate cb_getSharingTitleView;
#pragma warning disable 0169
        static Delegate GetGetSharingTitleViewHandler ()
        {
            if (cb_getSharingTitleView == null)
                cb_getSharingTitleView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSharingTitleView);
            return cb_getSharingTitleView;
        }

        /// <summary>
        /// Returns the managed View as a local reference for Java, or zero for null.
        /// </summary>
        static IntPtr n_GetSharingTitleView (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SharingTitleView);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the title view from the Java builder and wraps it as an Android View peer.
        /// </summary>
        public virtual unsafe global::Android.Views.View SharingTitleView {
            [Register ("getSharingTitleView", "()Landroid/view/View;", "GetGetSharingTitleViewHandler")]
            get {
                const string __id = "getSharingTitleView.()Landroid/view/View;";

                return global::Java.Lang.Object.GetObject<global::Android.Views.View> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the short-link-builder getter handler.
        /// </summary>
        static Delegate cb_getShortLinkBuilder;
#pragma warning disable 0169
        static Delegate GetGetShortLinkBuilderHandler ()
        {
            if (cb_getShortLinkBuilder == null)
                cb_getShortLinkBuilder = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShortLinkBuilder);
            return cb_getShortLinkBuilder;
        }

        /// <summary>
        /// Hands the managed short link builder back to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetShortLinkBuilder (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ShortLinkBuilder);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the short link builder that the Java object holds. The first constructor and
        /// SetShortLinkBuilderInternal are the calls in this class that pass one in.
        /// </summary>
        public virtual unsafe global::IO.Branch.Referral.BranchShortLinkBuilder ShortLinkBuilder {
            [Register ("getShortLinkBuilder", "()Lio/branch/referral/BranchShortLinkBuilder;", "GetGetShortLinkBuilderHandler")]
            get {
                const string __id = "getShortLinkBuilder.()Lio/branch/referral/BranchShortLinkBuilder;";

                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate cache for the getter half of the read-write StyleResourceID property.
        /// </summary>
        static Delegate cb_getStyleResourceID;
#pragma warning disable 0169
        static Delegate GetGetStyleResourceIDHandler ()
        {
            if (cb_getStyleResourceID == null)
                cb_getStyleResourceID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStyleResourceID);
            return cb_getStyleResourceID;
        }

        /// <summary>
        /// Returns the managed StyleResourceID value straight to Java.
        /// </summary>
        static int n_GetStyleResourceID (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.StyleResourceID;
        }
#pragma warning restore 0169

        /// <summary>
        /// StyleResourceID can be both read and written, so its setter gets a second delegate. The
        /// _I suffix reflects the setter's single int parameter.
        /// </summary>
        static Delegate cb_setStyleResourceID_I;
#pragma warning disable 0169
        /// <summary>
        /// Named by the Register attribute on the setter below. The delegate type _JniMarshal_PPI_V
        /// takes one int and returns nothing.
        /// </summary>
        static Delegate GetSetStyleResourceID_IHandler ()
        {
            if (cb_setStyleResourceID_I == null)
                cb_setStyleResourceID_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStyleResourceID_I);
            return cb_setStyleResourceID_I;
        }

        /// <summary>
        /// Assigns through the virtual property, so a managed override of the setter receives the
        /// value that Java passed.
        /// </summary>
        static void n_SetStyleResourceID_I (IntPtr jnienv, IntPtr native__this, int resourceID)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.StyleResourceID = resourceID;
        }
#pragma warning restore 0169

        /// <summary>
        /// A read-write property over the Java pair getStyleResourceID and setStyleResourceID.
        /// Unlike the fluent setters below, assigning it returns nothing to chain.
        /// </summary>
        public virtual unsafe int StyleResourceID {
            [Register ("getStyleResourceID", "()I", "GetGetStyleResourceIDHandler")]
            get {
                const string __id = "getStyleResourceID.()I";

                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            }
            // Sends the int as the single argument of a void Java call. Any value, including zero
            // or a negative number, is passed unchecked.
            [Register ("setStyleResourceID", "(I)V", "GetSetStyleResourceID_IHandler")]
            set {
                const string __id = "setStyleResourceID.(I)V";

                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            }
        }

        /// <summary>
        /// Delegate cache for the URL-copied message getter handler.
        /// </summary>
        static Delegate cb_getUrlCopiedMessage;
#pragma warning disable 0169
        static Delegate GetGetUrlCopiedMessageHandler ()
        {
            if (cb_getUrlCopiedMessage == null)
                cb_getUrlCopiedMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrlCopiedMessage);
            return cb_getUrlCopiedMessage;
        }

        /// <summary>
        /// Returns the managed message as a new Java string, or null.
        /// </summary>
        static IntPtr n_GetUrlCopiedMessage (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString (__this.UrlCopiedMessage);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the message text from the Java builder as a managed string.
        /// </summary>
        public virtual unsafe string UrlCopiedMessage {
            [Register ("getUrlCopiedMessage", "()Ljava/lang/String;", "GetGetUrlCopiedMessageHandler")]
            get {
                const string __id = "getUrlCopiedMessage.()Ljava/lang/String;";

                return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Delegate field names carry the JNI parameter types of their Java overload. This gives
        /// overloads such as the three ExcludeFromShareSheet forms separate caches and handler
        /// names.
        /// </summary>
        static Delegate cb_addParam_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetAddParam_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_addParam_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_addParam_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddParam_Ljava_lang_String_Ljava_lang_String_);
            return cb_addParam_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// The incoming Java strings are read with DoNotTransfer, because those references belong
        /// to the Java caller's frame. Only the returned builder gets a new local reference.
        /// </summary>
        static IntPtr n_AddParam_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
            string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AddParam (key, value));
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes one key/value pair to Java addParam and returns the builder that Java gives back,
        /// wrapped as a managed peer so calls can be chained. Both strings become Java local
        /// references first, and a null string is sent as a null Java reference.
        /// </summary>
        [Register ("addParam", "(Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetAddParam_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder AddParam (string key, string value)
        {
            IntPtr native_key = JNIEnv.NewString (key);
            IntPtr native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_key);
                __args [1] = new JniArgumentValue (native_value);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addParam.(Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The local references are deleted in finally, so they are freed even if the Java
                // method throws. Otherwise each call would leave two entries in the thread's
                // limited local reference table.
                JNIEnv.DeleteLocalRef (native_key);
                JNIEnv.DeleteLocalRef (native_value);
            }
        }

        /// <summary>
        /// Delegate cache for the single-option addPreferredSharingOption handler.
        /// </summary>
        static Delegate cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_;
#pragma warning disable 0169
        static Delegate GetAddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_Handler ()
        {
            if (cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ == null)
                cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_);
            return cb_addPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_;
        }

        /// <summary>
        /// Resolves the incoming SHARE_WITH reference to its managed peer without taking ownership,
        /// calls the override, and returns the builder as a new local reference.
        /// </summary>
        static IntPtr n_AddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preferredOption)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Branch.Referral.SharingHelper.SHARE_WITH preferredOption = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.SharingHelper.SHARE_WITH> (native_preferredOption, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AddPreferredSharingOption (preferredOption));
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes one SHARE_WITH entry to Java. The option is already a Java object wrapper, so its
        /// handle is used directly and no reference is created or deleted here. Null becomes a zero
        /// handle.
        /// </summary>
        [Register ("addPreferredSharingOption", "(Lio/branch/referral/SharingHelper$SHARE_WITH;)Lio/branch/referral/BranchShareSheetBuilder;", "GetAddPreferredSharingOption_Lio_branch_referral_SharingHelper_SHARE_WITH_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder AddPreferredSharingOption (global::IO.Branch.Referral.SharingHelper.SHARE_WITH preferredOption)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((preferredOption == null) ? IntPtr.Zero : ((global::Java.Lang.Object) preferredOption).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addPreferredSharingOption.(Lio/branch/referral/SharingHelper$SHARE_WITH;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // KeepAlive, and not DeleteLocalRef, is the cleanup here, because the handle
                // belongs to the managed wrapper and not to this call.
                global::System.GC.KeepAlive (preferredOption);
            }
        }

        /// <summary>
        /// Delegate cache for the list form, addPreferredSharingOptions.
        /// </summary>
        static Delegate cb_addPreferredSharingOptions_Ljava_util_ArrayList_;
#pragma warning disable 0169
        static Delegate GetAddPreferredSharingOptions_Ljava_util_ArrayList_Handler ()
        {
            if (cb_addPreferredSharingOptions_Ljava_util_ArrayList_ == null)
                cb_addPreferredSharingOptions_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddPreferredSharingOptions_Ljava_util_ArrayList_);
            return cb_addPreferredSharingOptions_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// Wraps the Java ArrayList argument as a managed IList with DoNotTransfer, which leaves
        /// the caller's reference untouched.
        /// </summary>
        static IntPtr n_AddPreferredSharingOptions_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_preferredOptions)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH> preferredOptions = global::Android.Runtime.JavaList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH>.FromJniHandle (native_preferredOptions, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AddPreferredSharingOptions (preferredOptions));
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes a whole list of SHARE_WITH entries in one call and returns the builder for
        /// chaining.
        /// </summary>
        [Register ("addPreferredSharingOptions", "(Ljava/util/ArrayList;)Lio/branch/referral/BranchShareSheetBuilder;", "GetAddPreferredSharingOptions_Ljava_util_ArrayList_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder AddPreferredSharingOptions (global::System.Collections.Generic.IList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH> preferredOptions)
        {
            // Converts the managed list into a Java list local reference, or zero for null. The
            // finally block deletes it and keeps the managed list alive until the call returns.
            IntPtr native_preferredOptions = global::Android.Runtime.JavaList<global::IO.Branch.Referral.SharingHelper.SHARE_WITH>.ToLocalJniHandle (preferredOptions);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_preferredOptions);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addPreferredSharingOptions.(Ljava/util/ArrayList;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_preferredOptions);
                global::System.GC.KeepAlive (preferredOptions);
            }
        }

        /// <summary>
        /// Delegate cache for the single-tag addTag handler.
        /// </summary>
        static Delegate cb_addTag_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetAddTag_Ljava_lang_String_Handler ()
        {
            if (cb_addTag_Ljava_lang_String_ == null)
                cb_addTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTag_Ljava_lang_String_);
            return cb_addTag_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the Java tag string without taking ownership, then forwards it to the managed
        /// AddTag.
        /// </summary>
        static IntPtr n_AddTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AddTag (tag));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends one tag string to Java addTag and returns the builder. The temporary Java string
        /// is freed in finally.
        /// </summary>
        [Register ("addTag", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetAddTag_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder AddTag (string tag)
        {
            IntPtr native_tag = JNIEnv.NewString (tag);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_tag);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addTag.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_tag);
            }
        }

        /// <summary>
        /// Delegate cache for the list form, addTags.
        /// </summary>
        static Delegate cb_addTags_Ljava_util_ArrayList_;
#pragma warning disable 0169
        static Delegate GetAddTags_Ljava_util_ArrayList_Handler ()
        {
            if (cb_addTags_Ljava_util_ArrayList_ == null)
                cb_addTags_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddTags_Ljava_util_ArrayList_);
            return cb_addTags_Ljava_util_ArrayList_;
        }

        /// <summary>
        /// Exposes the Java ArrayList of strings as a managed IList before calling the override.
        /// </summary>
        static IntPtr n_AddTags_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tags)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<string> tags = global::Android.Runtime.JavaList<string>.FromJniHandle (native_tags, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.AddTags (tags));
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes several tags in one call. A null list is sent as a null Java reference.
        /// </summary>
        [Register ("addTags", "(Ljava/util/ArrayList;)Lio/branch/referral/BranchShareSheetBuilder;", "GetAddTags_Ljava_util_ArrayList_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder AddTags (global::System.Collections.Generic.IList<string> tags)
        {
            // The Java list reference created here is owned by this call and is deleted in
            // finally, even if Java throws.
            IntPtr native_tags = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (tags);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_tags);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("addTags.(Ljava/util/ArrayList;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_tags);
                global::System.GC.KeepAlive (tags);
            }
        }

        /// <summary>
        /// Delegate cache for the single-string excludeFromShareSheet overload.
        /// </summary>
        static Delegate cb_excludeFromShareSheet_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetExcludeFromShareSheet_Ljava_lang_String_Handler ()
        {
            if (cb_excludeFromShareSheet_Ljava_lang_String_ == null)
                cb_excludeFromShareSheet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeFromShareSheet_Ljava_lang_String_);
            return cb_excludeFromShareSheet_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the package name from Java without taking ownership and forwards it to the string
        /// overload.
        /// </summary>
        static IntPtr n_ExcludeFromShareSheet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageName)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string packageName = JNIEnv.GetString (native_packageName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ExcludeFromShareSheet (packageName));
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes one package name to Java excludeFromShareSheet. Its string and array forms share
        /// the Java name and are told apart only by signature.
        /// </summary>
        [Register ("excludeFromShareSheet", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetExcludeFromShareSheet_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder ExcludeFromShareSheet (string packageName)
        {
            IntPtr native_packageName = JNIEnv.NewString (packageName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_packageName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("excludeFromShareSheet.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_packageName);
            }
        }

        /// <summary>
        /// Cache for the String[] overload. The array in the name keeps it apart from the plain
        /// string and List overloads.
        /// </summary>
        static Delegate cb_excludeFromShareSheet_arrayLjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetExcludeFromShareSheet_arrayLjava_lang_String_Handler ()
        {
            if (cb_excludeFromShareSheet_arrayLjava_lang_String_ == null)
                cb_excludeFromShareSheet_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeFromShareSheet_arrayLjava_lang_String_);
            return cb_excludeFromShareSheet_arrayLjava_lang_String_;
        }

        /// <summary>
        /// Copies the Java String[] into a managed array, runs the override, then copies the
        /// managed array back into the Java array, so element changes made by the override reach
        /// the Java caller. If Java passed null, GetArray gives null and the copy-back is skipped.
        /// </summary>
        static IntPtr n_ExcludeFromShareSheet_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageName)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string[] packageName = (string[]) JNIEnv.GetArray (native_packageName, JniHandleOwnership.DoNotTransfer, typeof (string));
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ExcludeFromShareSheet (packageName));
            if (packageName != null)
                JNIEnv.CopyArray (packageName, native_packageName);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// NewArray builds a Java String[] holding the managed elements, or zero for a null array.
        /// After the call, the Java array is copied back over the managed one. For example, if the
        /// Java method replaced element 0, packageName[0] holds the new value when this returns.
        /// </summary>
        [Register ("excludeFromShareSheet", "([Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetExcludeFromShareSheet_arrayLjava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder ExcludeFromShareSheet (string[] packageName)
        {
            IntPtr native_packageName = JNIEnv.NewArray (packageName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_packageName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("excludeFromShareSheet.([Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // The copy-back and the DeleteLocalRef both sit inside the null check. A null
                // array produced no Java array, so there is nothing to copy or free.
                if (packageName != null) {
                    JNIEnv.CopyArray (native_packageName, packageName);
                    JNIEnv.DeleteLocalRef (native_packageName);
                }
                global::System.GC.KeepAlive (packageName);
            }
        }

        /// <summary>
        /// Delegate cache for the java.util.List overload of excludeFromShareSheet.
        /// </summary>
        static Delegate cb_excludeFromShareSheet_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetExcludeFromShareSheet_Ljava_util_List_Handler ()
        {
            if (cb_excludeFromShareSheet_Ljava_util_List_ == null)
                cb_excludeFromShareSheet_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeFromShareSheet_Ljava_util_List_);
            return cb_excludeFromShareSheet_Ljava_util_List_;
        }

        /// <summary>
        /// Wraps the incoming Java List as a managed IList of strings, without owning it, before
        /// calling the override.
        /// </summary>
        static IntPtr n_ExcludeFromShareSheet_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageNames)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<string> packageNames = global::Android.Runtime.JavaList<string>.FromJniHandle (native_packageNames, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.ExcludeFromShareSheet (packageNames));
        }
#pragma warning restore 0169

        /// <summary>
        /// Java declares java.util.List for this overload, so any list that the managed IList
        /// converts into is accepted. The result is the builder for chaining.
        /// </summary>
        [Register ("excludeFromShareSheet", "(Ljava/util/List;)Lio/branch/referral/BranchShareSheetBuilder;", "GetExcludeFromShareSheet_Ljava_util_List_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder ExcludeFromShareSheet (global::System.Collections.Generic.IList<string> packageNames)
        {
            IntPtr native_packageNames = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (packageNames);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_packageNames);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("excludeFromShareSheet.(Ljava/util/List;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_packageNames);
                global::System.GC.KeepAlive (packageNames);
            }
        }

        /// <summary>
        /// Delegate cache for the single-string includeInShareSheet overload.
        /// </summary>
        static Delegate cb_includeInShareSheet_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetIncludeInShareSheet_Ljava_lang_String_Handler ()
        {
            if (cb_includeInShareSheet_Ljava_lang_String_ == null)
                cb_includeInShareSheet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_IncludeInShareSheet_Ljava_lang_String_);
            return cb_includeInShareSheet_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the package name from Java and forwards it to the managed string overload.
        /// </summary>
        static IntPtr n_IncludeInShareSheet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageName)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string packageName = JNIEnv.GetString (native_packageName, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.IncludeInShareSheet (packageName));
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes one package name to Java includeInShareSheet, using the same string lifetime
        /// handling as the exclude form.
        /// </summary>
        [Register ("includeInShareSheet", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetIncludeInShareSheet_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder IncludeInShareSheet (string packageName)
        {
            IntPtr native_packageName = JNIEnv.NewString (packageName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_packageName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("includeInShareSheet.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_packageName);
            }
        }

        /// <summary>
        /// Cache for the String[] overload of includeInShareSheet.
        /// </summary>
        static Delegate cb_includeInShareSheet_arrayLjava_lang_String_;
#pragma warning disable 0169
        static Delegate GetIncludeInShareSheet_arrayLjava_lang_String_Handler ()
        {
            if (cb_includeInShareSheet_arrayLjava_lang_String_ == null)
                cb_includeInShareSheet_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_IncludeInShareSheet_arrayLjava_lang_String_);
            return cb_includeInShareSheet_arrayLjava_lang_String_;
        }

        /// <summary>
        /// Uses the same copy-in, run, copy-back sequence as the exclude array handler, so changes
        /// the override makes to elements are written into Java's array.
        /// </summary>
        static IntPtr n_IncludeInShareSheet_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageName)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string[] packageName = (string[]) JNIEnv.GetArray (native_packageName, JniHandleOwnership.DoNotTransfer, typeof (string));
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IncludeInShareSheet (packageName));
            if (packageName != null)
                JNIEnv.CopyArray (packageName, native_packageName);
            return __ret;
        }
#pragma warning restore 0169

        /// <summary>
        /// Builds a Java String[] from the managed array and, after the call, copies its contents
        /// back into the caller's array.
        /// </summary>
        [Register ("includeInShareSheet", "([Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetIncludeInShareSheet_arrayLjava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder IncludeInShareSheet (string[] packageName)
        {
            IntPtr native_packageName = JNIEnv.NewArray (packageName);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_packageName);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("includeInShareSheet.([Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Skipped for a null array, since no Java array was made and there is nothing to
                // copy back or delete.
                if (packageName != null) {
                    JNIEnv.CopyArray (native_packageName, packageName);
                    JNIEnv.DeleteLocalRef (native_packageName);
                }
                global::System.GC.KeepAlive (packageName);
            }
        }

        /// <summary>
        /// Delegate cache for the java.util.List overload of includeInShareSheet.
        /// </summary>
        static Delegate cb_includeInShareSheet_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetIncludeInShareSheet_Ljava_util_List_Handler ()
        {
            if (cb_includeInShareSheet_Ljava_util_List_ == null)
                cb_includeInShareSheet_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_IncludeInShareSheet_Ljava_util_List_);
            return cb_includeInShareSheet_Ljava_util_List_;
        }

        /// <summary>
        /// Wraps the Java List argument as a managed IList without taking ownership.
        /// </summary>
        static IntPtr n_IncludeInShareSheet_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_packageNames)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::System.Collections.Generic.IList<string> packageNames = global::Android.Runtime.JavaList<string>.FromJniHandle (native_packageNames, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.IncludeInShareSheet (packageNames));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the list of package names in one call and returns the builder for chaining.
        /// </summary>
        [Register ("includeInShareSheet", "(Ljava/util/List;)Lio/branch/referral/BranchShareSheetBuilder;", "GetIncludeInShareSheet_Ljava_util_List_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder IncludeInShareSheet (global::System.Collections.Generic.IList<string> packageNames)
        {
            IntPtr native_packageNames = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (packageNames);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_packageNames);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("includeInShareSheet.(Ljava/util/List;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_packageNames);
                global::System.GC.KeepAlive (packageNames);
            }
        }

        /// <summary>
        /// Delegate cache for the setAlias handler.
        /// </summary>
        static Delegate cb_setAlias_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetAlias_Ljava_lang_String_Handler ()
        {
            if (cb_setAlias_Ljava_lang_String_ == null)
                cb_setAlias_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAlias_Ljava_lang_String_);
            return cb_setAlias_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the alias string from the Java caller and forwards it to the managed setter.
        /// </summary>
        static IntPtr n_SetAlias_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetAlias (alias));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the alias string to Java setAlias and returns the builder for chaining. The
        /// temporary Java string is deleted afterwards.
        /// </summary>
        [Register ("setAlias", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetAlias_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetAlias (string alias)
        {
            IntPtr native_alias = JNIEnv.NewString (alias);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_alias);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAlias.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_alias);
            }
        }

        /// <summary>
        /// Delegate cache for setAsFullWidthStyle. The Z suffix is the JNI boolean parameter.
        /// </summary>
        static Delegate cb_setAsFullWidthStyle_Z;
#pragma warning disable 0169
        static Delegate GetSetAsFullWidthStyle_ZHandler ()
        {
            if (cb_setAsFullWidthStyle_Z == null)
                cb_setAsFullWidthStyle_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetAsFullWidthStyle_Z);
            return cb_setAsFullWidthStyle_Z;
        }

        /// <summary>
        /// The boolean arrives already converted, so no reference lookup is needed for it.
        /// </summary>
        static IntPtr n_SetAsFullWidthStyle_Z (IntPtr jnienv, IntPtr native__this, bool setFullWidthStyle)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetAsFullWidthStyle (setFullWidthStyle));
        }
#pragma warning restore 0169

        /// <summary>
        /// Bool and int arguments go straight into JniArgumentValue. No references are created, so
        /// there is no try/finally. IsFullWidthStyle reads the matching value.
        /// </summary>
        [Register ("setAsFullWidthStyle", "(Z)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetAsFullWidthStyle_ZHandler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetAsFullWidthStyle (bool setFullWidthStyle)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (setFullWidthStyle);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setAsFullWidthStyle.(Z)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the setCallback handler.
        /// </summary>
        static Delegate cb_setCallback_Lio_branch_referral_Branch_BranchLinkShareListener_;
#pragma warning disable 0169
        static Delegate GetSetCallback_Lio_branch_referral_Branch_BranchLinkShareListener_Handler ()
        {
            if (cb_setCallback_Lio_branch_referral_Branch_BranchLinkShareListener_ == null)
                cb_setCallback_Lio_branch_referral_Branch_BranchLinkShareListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCallback_Lio_branch_referral_Branch_BranchLinkShareListener_);
            return cb_setCallback_Lio_branch_referral_Branch_BranchLinkShareListener_;
        }

        /// <summary>
        /// Resolves the Java listener reference to its managed interface peer before the override
        /// runs.
        /// </summary>
        static IntPtr n_SetCallback_Lio_branch_referral_Branch_BranchLinkShareListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkShareListener callback = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkShareListener> (native__callback, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetCallback (callback));
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the listener's existing handle to Java setCallback. A null listener is sent as a
        /// zero handle. The Callback property is the matching read.
        /// </summary>
        [Register ("setCallback", "(Lio/branch/referral/Branch$BranchLinkShareListener;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetCallback_Lio_branch_referral_Branch_BranchLinkShareListener_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetCallback (global::IO.Branch.Referral.AndroidNativeBranch.IBranchLinkShareListener callback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCallback.(Lio/branch/referral/Branch$BranchLinkShareListener;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (callback);
            }
        }

        /// <summary>
        /// Delegate cache for the setChannelProperties handler.
        /// </summary>
        static Delegate cb_setChannelProperties_Lio_branch_referral_Branch_IChannelProperties_;
#pragma warning disable 0169
        static Delegate GetSetChannelProperties_Lio_branch_referral_Branch_IChannelProperties_Handler ()
        {
            if (cb_setChannelProperties_Lio_branch_referral_Branch_IChannelProperties_ == null)
                cb_setChannelProperties_Lio_branch_referral_Branch_IChannelProperties_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetChannelProperties_Lio_branch_referral_Branch_IChannelProperties_);
            return cb_setChannelProperties_Lio_branch_referral_Branch_IChannelProperties_;
        }

        /// <summary>
        /// Resolves the Java IChannelProperties reference to a managed peer without owning it, then
        /// calls the override.
        /// </summary>
        static IntPtr n_SetChannelProperties_Lio_branch_referral_Branch_IChannelProperties_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channelPropertiesCallback)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Branch.Referral.AndroidNativeBranch.IChannelProperties channelPropertiesCallback = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.AndroidNativeBranch.IChannelProperties> (native_channelPropertiesCallback, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetChannelProperties (channelPropertiesCallback));
        }
#pragma warning restore 0169

        /// <summary>
        /// Hands the channel-properties object to Java by its existing handle. KeepAlive holds it
        /// until the call returns.
        /// </summary>
        [Register ("setChannelProperties", "(Lio/branch/referral/Branch$IChannelProperties;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetChannelProperties_Lio_branch_referral_Branch_IChannelProperties_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetChannelProperties (global::IO.Branch.Referral.AndroidNativeBranch.IChannelProperties channelPropertiesCallback)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((channelPropertiesCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) channelPropertiesCallback).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setChannelProperties.(Lio/branch/referral/Branch$IChannelProperties;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (channelPropertiesCallback);
            }
        }

        /// <summary>
        /// Cache for the SetCopyUrlStyle overload that takes a drawable and two strings.
        /// </summary>
        static Delegate cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_Handler ()
        {
            if (cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ == null)
                cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_SetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_);
            return cb_setCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_;
        }

        /// <summary>
        /// Turns the icon reference into a Drawable peer and both strings into managed strings, all
        /// without taking ownership, before calling the override.
        /// </summary>
        static IntPtr n_SetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon, IntPtr native_label, IntPtr native_message)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Drawables.Drawable icon = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_icon, JniHandleOwnership.DoNotTransfer);
            string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetCopyUrlStyle (icon, label, message));
        }
#pragma warning restore 0169

        /// <summary>
        /// The icon is a wrapper, so its handle is used as it is, while label and message get new
        /// string references that the finally block deletes. For this three-argument call, that
        /// means exactly two references are created and two are freed.
        /// </summary>
        [Register ("setCopyUrlStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetCopyUrlStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetCopyUrlStyle (global::Android.Graphics.Drawables.Drawable icon, string label, string message)
        {
            IntPtr native_label = JNIEnv.NewString (label);
            IntPtr native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue ((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) icon).Handle);
                __args [1] = new JniArgumentValue (native_label);
                __args [2] = new JniArgumentValue (native_message);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCopyUrlStyle.(Landroid/graphics/drawable/Drawable;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_label);
                JNIEnv.DeleteLocalRef (native_message);
                global::System.GC.KeepAlive (icon);
            }
        }

        /// <summary>
        /// Cache for the resource-ID overload. III stands for its three int parameters.
        /// </summary>
        static Delegate cb_setCopyUrlStyle_III;
#pragma warning disable 0169
        static Delegate GetSetCopyUrlStyle_IIIHandler ()
        {
            if (cb_setCopyUrlStyle_III == null)
                cb_setCopyUrlStyle_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_L) n_SetCopyUrlStyle_III);
            return cb_setCopyUrlStyle_III;
        }

        /// <summary>
        /// The three ints are passed straight through to the managed overload.
        /// </summary>
        static IntPtr n_SetCopyUrlStyle_III (IntPtr jnienv, IntPtr native__this, int drawableIconID, int stringLabelID, int stringMessageID)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetCopyUrlStyle (drawableIconID, stringLabelID, stringMessageID));
        }
#pragma warning restore 0169

        /// <summary>
        /// Resource-ID form of SetCopyUrlStyle. The three ints are passed unchanged and are not
        /// checked here.
        /// </summary>
        [Register ("setCopyUrlStyle", "(III)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetCopyUrlStyle_IIIHandler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetCopyUrlStyle (int drawableIconID, int stringLabelID, int stringMessageID)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (drawableIconID);
            __args [1] = new JniArgumentValue (stringLabelID);
            __args [2] = new JniArgumentValue (stringMessageID);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setCopyUrlStyle.(III)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the setDefaultURL handler.
        /// </summary>
        static Delegate cb_setDefaultURL_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetDefaultURL_Ljava_lang_String_Handler ()
        {
            if (cb_setDefaultURL_Ljava_lang_String_ == null)
                cb_setDefaultURL_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDefaultURL_Ljava_lang_String_);
            return cb_setDefaultURL_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the URL from the Java caller and forwards it to the managed setter.
        /// </summary>
        static IntPtr n_SetDefaultURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string url = JNIEnv.GetString (native_url, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetDefaultURL (url));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the URL as a Java string and returns the builder. DefaultURL is the matching
        /// getter.
        /// </summary>
        [Register ("setDefaultURL", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetDefaultURL_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetDefaultURL (string url)
        {
            IntPtr native_url = JNIEnv.NewString (url);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_url);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setDefaultURL.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_url);
            }
        }

        /// <summary>
        /// Delegate cache for setDialogThemeResourceID. It returns the builder, unlike the void
        /// StyleResourceID setter.
        /// </summary>
        static Delegate cb_setDialogThemeResourceID_I;
#pragma warning disable 0169
        static Delegate GetSetDialogThemeResourceID_IHandler ()
        {
            if (cb_setDialogThemeResourceID_I == null)
                cb_setDialogThemeResourceID_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetDialogThemeResourceID_I);
            return cb_setDialogThemeResourceID_I;
        }

        /// <summary>
        /// Forwards the int to the managed override and returns the builder as a new local
        /// reference.
        /// </summary>
        static IntPtr n_SetDialogThemeResourceID_I (IntPtr jnienv, IntPtr native__this, int styleResourceID)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetDialogThemeResourceID (styleResourceID));
        }
#pragma warning restore 0169

        /// <summary>
        /// The value goes to Java setDialogThemeResourceID, not to the StyleResourceID setter,
        /// despite the parameter's name.
        /// </summary>
        [Register ("setDialogThemeResourceID", "(I)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetDialogThemeResourceID_IHandler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetDialogThemeResourceID (int styleResourceID)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (styleResourceID);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setDialogThemeResourceID.(I)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the setDividerHeight handler.
        /// </summary>
        static Delegate cb_setDividerHeight_I;
#pragma warning disable 0169
        static Delegate GetSetDividerHeight_IHandler ()
        {
            if (cb_setDividerHeight_I == null)
                cb_setDividerHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetDividerHeight_I);
            return cb_setDividerHeight_I;
        }

        /// <summary>
        /// Passes the height straight through to the managed override.
        /// </summary>
        static IntPtr n_SetDividerHeight_I (IntPtr jnienv, IntPtr native__this, int height)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetDividerHeight (height));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the height to Java setDividerHeight unchecked and returns the builder.
        /// DividerHeight reads it back.
        /// </summary>
        [Register ("setDividerHeight", "(I)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetDividerHeight_IHandler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetDividerHeight (int height)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (height);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setDividerHeight.(I)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the setFeature handler.
        /// </summary>
        static Delegate cb_setFeature_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetFeature_Ljava_lang_String_Handler ()
        {
            if (cb_setFeature_Ljava_lang_String_ == null)
                cb_setFeature_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetFeature_Ljava_lang_String_);
            return cb_setFeature_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the feature string from Java and calls the managed setter.
        /// </summary>
        static IntPtr n_SetFeature_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string feature = JNIEnv.GetString (native_feature, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetFeature (feature));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the feature string to Java and returns the builder. The temporary reference is
        /// freed in finally.
        /// </summary>
        [Register ("setFeature", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetFeature_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetFeature (string feature)
        {
            IntPtr native_feature = JNIEnv.NewString (feature);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_feature);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setFeature.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_feature);
            }
        }

        /// <summary>
        /// Delegate cache for the setIconSize handler.
        /// </summary>
        static Delegate cb_setIconSize_I;
#pragma warning disable 0169
        static Delegate GetSetIconSize_IHandler ()
        {
            if (cb_setIconSize_I == null)
                cb_setIconSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetIconSize_I);
            return cb_setIconSize_I;
        }

        /// <summary>
        /// Forwards the int icon size to the managed override.
        /// </summary>
        static IntPtr n_SetIconSize_I (IntPtr jnienv, IntPtr native__this, int iconSize)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetIconSize (iconSize));
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the size to Java setIconSize unchecked and returns the builder. IconSize is the
        /// matching getter.
        /// </summary>
        [Register ("setIconSize", "(I)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetIconSize_IHandler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetIconSize (int iconSize)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (iconSize);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setIconSize.(I)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the setMatchDuration handler.
        /// </summary>
        static Delegate cb_setMatchDuration_I;
#pragma warning disable 0169
        static Delegate GetSetMatchDuration_IHandler ()
        {
            if (cb_setMatchDuration_I == null)
                cb_setMatchDuration_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetMatchDuration_I);
            return cb_setMatchDuration_I;
        }

        /// <summary>
        /// Forwards the int duration to the managed override unchanged.
        /// </summary>
        static IntPtr n_SetMatchDuration_I (IntPtr jnienv, IntPtr native__this, int matchDuration)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetMatchDuration (matchDuration));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the int to Java setMatchDuration and returns the builder. This class has no getter
        /// that reads it back.
        /// </summary>
        [Register ("setMatchDuration", "(I)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetMatchDuration_IHandler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetMatchDuration (int matchDuration)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (matchDuration);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setMatchDuration.(I)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Delegate cache for the setMessage handler.
        /// </summary>
        static Delegate cb_setMessage_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetMessage_Ljava_lang_String_Handler ()
        {
            if (cb_setMessage_Ljava_lang_String_ == null)
                cb_setMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetMessage_Ljava_lang_String_);
            return cb_setMessage_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the message from Java and forwards it to the managed setter.
        /// </summary>
        static IntPtr n_SetMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetMessage (message));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the message text as a Java string. ShareMsg is the getter for the message the Java
        /// builder holds.
        /// </summary>
        [Register ("setMessage", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetMessage_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetMessage (string message)
        {
            IntPtr native_message = JNIEnv.NewString (message);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_message);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setMessage.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_message);
            }
        }

        /// <summary>
        /// Cache for the drawable-plus-label form of setMoreOptionStyle.
        /// </summary>
        static Delegate cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Handler ()
        {
            if (cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ == null)
                cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_);
            return cb_setMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_;
        }

        /// <summary>
        /// Resolves the icon to a Drawable peer and the label to a managed string before calling
        /// the override.
        /// </summary>
        static IntPtr n_SetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon, IntPtr native_label)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Graphics.Drawables.Drawable icon = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_icon, JniHandleOwnership.DoNotTransfer);
            string label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetMoreOptionStyle (icon, label));
        }
#pragma warning restore 0169

        /// <summary>
        /// The icon handle is reused as it is, and only the label needs a new reference, which is
        /// deleted in finally along with a KeepAlive on the icon.
        /// </summary>
        [Register ("setMoreOptionStyle", "(Landroid/graphics/drawable/Drawable;Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetMoreOptionStyle_Landroid_graphics_drawable_Drawable_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetMoreOptionStyle (global::Android.Graphics.Drawables.Drawable icon, string label)
        {
            IntPtr native_label = JNIEnv.NewString (label);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) icon).Handle);
                __args [1] = new JniArgumentValue (native_label);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setMoreOptionStyle.(Landroid/graphics/drawable/Drawable;Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_label);
                global::System.GC.KeepAlive (icon);
            }
        }

        /// <summary>
        /// Cache for the two-int resource-ID form of setMoreOptionStyle.
        /// </summary>
        static Delegate cb_setMoreOptionStyle_II;
#pragma warning disable 0169
        static Delegate GetSetMoreOptionStyle_IIHandler ()
        {
            if (cb_setMoreOptionStyle_II == null)
                cb_setMoreOptionStyle_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_SetMoreOptionStyle_II);
            return cb_setMoreOptionStyle_II;
        }

        /// <summary>
        /// Passes both resource IDs straight through to the managed overload.
        /// </summary>
        static IntPtr n_SetMoreOptionStyle_II (IntPtr jnienv, IntPtr native__this, int drawableIconID, int stringLabelID)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetMoreOptionStyle (drawableIconID, stringLabelID));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends a drawable resource ID and a string resource ID unchanged and returns the builder.
        /// </summary>
        [Register ("setMoreOptionStyle", "(II)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetMoreOptionStyle_IIHandler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetMoreOptionStyle (int drawableIconID, int stringLabelID)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (drawableIconID);
            __args [1] = new JniArgumentValue (stringLabelID);
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setMoreOptionStyle.(II)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
            return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cache for the View form of setSharingTitle.
        /// </summary>
        static Delegate cb_setSharingTitle_Landroid_view_View_;
#pragma warning disable 0169
        static Delegate GetSetSharingTitle_Landroid_view_View_Handler ()
        {
            if (cb_setSharingTitle_Landroid_view_View_ == null)
                cb_setSharingTitle_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSharingTitle_Landroid_view_View_);
            return cb_setSharingTitle_Landroid_view_View_;
        }

        /// <summary>
        /// Resolves the Java View to its managed peer without taking ownership.
        /// </summary>
        static IntPtr n_SetSharingTitle_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_titleView)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View titleView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_titleView, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetSharingTitle (titleView));
        }
#pragma warning restore 0169

        /// <summary>
        /// Passes the view's existing handle to Java. A null view becomes a zero handle.
        /// </summary>
        [Register ("setSharingTitle", "(Landroid/view/View;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetSharingTitle_Landroid_view_View_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetSharingTitle (global::Android.Views.View titleView)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((titleView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) titleView).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSharingTitle.(Landroid/view/View;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (titleView);
            }
        }

        /// <summary>
        /// Cache for the String form of setSharingTitle.
        /// </summary>
        static Delegate cb_setSharingTitle_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSharingTitle_Ljava_lang_String_Handler ()
        {
            if (cb_setSharingTitle_Ljava_lang_String_ == null)
                cb_setSharingTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSharingTitle_Ljava_lang_String_);
            return cb_setSharingTitle_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the title text from Java and forwards it to the string overload.
        /// </summary>
        static IntPtr n_SetSharingTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetSharingTitle (title));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the title as a new Java string and frees that reference after the call.
        /// </summary>
        [Register ("setSharingTitle", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetSharingTitle_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetSharingTitle (string title)
        {
            IntPtr native_title = JNIEnv.NewString (title);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_title);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSharingTitle.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_title);
            }
        }

        /// <summary>
        /// Delegate cache for setShortLinkBuilderInternal. Its delegate type _JniMarshal_PPL_V
        /// reflects one reference parameter and a void return.
        /// </summary>
        static Delegate cb_setShortLinkBuilderInternal_Lio_branch_referral_BranchShortLinkBuilder_;
#pragma warning disable 0169
        static Delegate GetSetShortLinkBuilderInternal_Lio_branch_referral_BranchShortLinkBuilder_Handler ()
        {
            if (cb_setShortLinkBuilderInternal_Lio_branch_referral_BranchShortLinkBuilder_ == null)
                cb_setShortLinkBuilderInternal_Lio_branch_referral_BranchShortLinkBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetShortLinkBuilderInternal_Lio_branch_referral_BranchShortLinkBuilder_);
            return cb_setShortLinkBuilderInternal_Lio_branch_referral_BranchShortLinkBuilder_;
        }

        /// <summary>
        /// Returns nothing to Java. It only resolves the argument and calls the override.
        /// </summary>
        static void n_SetShortLinkBuilderInternal_Lio_branch_referral_BranchShortLinkBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shortLinkBuilder)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Branch.Referral.BranchShortLinkBuilder shortLinkBuilder = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShortLinkBuilder> (native_shortLinkBuilder, JniHandleOwnership.DoNotTransfer);
            __this.SetShortLinkBuilderInternal (shortLinkBuilder);
        }
#pragma warning restore 0169

        /// <summary>
        /// Replaces the short link builder on the Java object. It returns void, so unlike most
        /// setters it cannot be chained. A null builder is sent as a zero handle.
        /// </summary>
        [Register ("setShortLinkBuilderInternal", "(Lio/branch/referral/BranchShortLinkBuilder;)V", "GetSetShortLinkBuilderInternal_Lio_branch_referral_BranchShortLinkBuilder_Handler")]
        public virtual unsafe void SetShortLinkBuilderInternal (global::IO.Branch.Referral.BranchShortLinkBuilder shortLinkBuilder)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((shortLinkBuilder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) shortLinkBuilder).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setShortLinkBuilderInternal.(Lio/branch/referral/BranchShortLinkBuilder;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (shortLinkBuilder);
            }
        }

        /// <summary>
        /// Delegate cache for the setStage handler.
        /// </summary>
        static Delegate cb_setStage_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetStage_Ljava_lang_String_Handler ()
        {
            if (cb_setStage_Ljava_lang_String_ == null)
                cb_setStage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetStage_Ljava_lang_String_);
            return cb_setStage_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the stage string from Java and forwards it to the managed setter.
        /// </summary>
        static IntPtr n_SetStage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stage)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string stage = JNIEnv.GetString (native_stage, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetStage (stage));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the stage string and returns the builder. The temporary Java string is deleted in
        /// finally.
        /// </summary>
        [Register ("setStage", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetStage_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetStage (string stage)
        {
            IntPtr native_stage = JNIEnv.NewString (stage);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_stage);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setStage.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_stage);
            }
        }

        /// <summary>
        /// Delegate cache for the setSubject handler.
        /// </summary>
        static Delegate cb_setSubject_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetSubject_Ljava_lang_String_Handler ()
        {
            if (cb_setSubject_Ljava_lang_String_ == null)
                cb_setSubject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSubject_Ljava_lang_String_);
            return cb_setSubject_Ljava_lang_String_;
        }

        /// <summary>
        /// Reads the subject from Java and calls the managed setter.
        /// </summary>
        static IntPtr n_SetSubject_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subject)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string subject = JNIEnv.GetString (native_subject, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.SetSubject (subject));
        }
#pragma warning restore 0169

        /// <summary>
        /// Sends the subject as a Java string. ShareSub reads back what the Java builder holds.
        /// </summary>
        [Register ("setSubject", "(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", "GetSetSubject_Ljava_lang_String_Handler")]
        public virtual unsafe global::IO.Branch.Referral.BranchShareSheetBuilder SetSubject (string subject)
        {
            IntPtr native_subject = JNIEnv.NewString (subject);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_subject);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSubject.(Ljava/lang/String;)Lio/branch/referral/BranchShareSheetBuilder;", this, __args);
                return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_subject);
            }
        }

        /// <summary>
        /// Delegate cache for shareLink. _JniMarshal_PP_V takes only the environment and instance
        /// and returns nothing.
        /// </summary>
        static Delegate cb_shareLink;
#pragma warning disable 0169
        static Delegate GetShareLinkHandler ()
        {
            if (cb_shareLink == null)
                cb_shareLink = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShareLink);
            return cb_shareLink;
        }

        /// <summary>
        /// Lets a Java subclass wrapper route shareLink into a managed override, which has no
        /// arguments to convert and no result to return.
        /// </summary>
        static void n_ShareLink (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Branch.Referral.BranchShareSheetBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.BranchShareSheetBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ShareLink ();
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java shareLink with no arguments. Because it returns void, nothing comes back from
        /// this call itself, and everything the Java side uses must already be on the Java object
        /// from earlier calls.
        /// </summary>
        [Register ("shareLink", "()V", "GetShareLinkHandler")]
        public virtual unsafe void ShareLink ()
        {
            const string __id = "shareLink.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }
    }
}
