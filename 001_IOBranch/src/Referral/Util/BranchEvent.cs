/*
 * Exposes a Java event object to C#: each public member marshals its arguments into JNI
 * references, calls the Java method of the same name through the shared _members table, and
 * converts the result back. Calls run the other way too: the static n_ methods take a call from
 * Java, look up the managed peer and run its virtual member, so a C# subclass override also serves
 * Java callers. Every cb_ field caches the delegate that its Get…Handler method builds, and each
 * Register attribute names that method. Most setters return a BranchEvent, so calls can be chained
 * before LogEvent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.referral.util']/class[@name='BranchEvent']"
	[global::Android.Runtime.Register ("io/branch/referral/util/BranchEvent", DoNotGenerateAcw=true)]
	public class BranchEvent : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle for the Java type, read from the shared _members table; other code in
		/// the assembly can use it when it needs the raw class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Java.Lang.Object uses ThresholdClass with ThresholdType to tell whether a call comes
		/// from a managed subclass; both give this class's own Java and managed types.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; a subclass inherits this value and does not
		/// override it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// the wrapper takes over the given reference or must leave it alone.
		/// </summary>
		protected BranchEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a new Java object from a standard event value; the value's own JNI handle is
		/// passed, and null becomes a null Java reference.
		/// </summary>
		[Register (".ctor", "(Lio/branch/referral/util/BRANCH_STANDARD_EVENT;)V", "")]
		public unsafe BranchEvent (global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT branchStandardEvent)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass or runtime activation may already have bound a Java object to this peer;
			// creating a second one would leave the first orphaned, so the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// stackalloc keeps the one-argument block on the stack, so there is nothing to
				// free, but the pointer is valid only inside this method.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((branchStandardEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) branchStandardEvent).Handle);
				// GetType() rather than typeof(BranchEvent) lets a managed subclass get a Java
				// instance of its own registered Java type instead of a plain BranchEvent.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/branch/referral/util/BRANCH_STANDARD_EVENT;)V", GetType (), __args);
				// The handle is set before FinishCreateInstance runs the Java constructor, so a
				// call from Java back into this peer during construction can already find it;
				// TransferLocalRef lets the peer take over and release the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor that matches the signature on the object allocated by
				// StartCreateInstance, with the same argument block.
				_members.InstanceMethods.FinishCreateInstance ("(Lio/branch/referral/util/BRANCH_STANDARD_EVENT;)V", this, __args);
			} finally {
				// Keeps the argument wrapper reachable until the native call has returned;
				// otherwise the garbage collector could finalize it and release the handle still
				// in __args.
				GC.KeepAlive (branchStandardEvent);
			}
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe BranchEvent (string eventName)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a JNI local reference owned by this method, and the finally block
			// deletes it once the constructor call has returned or thrown.
			IntPtr native_eventName = JNIEnv.NewString (eventName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_eventName);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting the local reference at once stops it from using up the thread's limited
				// local-reference table when many events are created in one native frame.
				JNIEnv.DeleteLocalRef (native_eventName);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the getEventName callback; it starts null and is filled on the first
		/// call to GetGetEventNameHandler.
		/// </summary>
		static Delegate cb_getEventName;
#pragma warning restore 0169

		/// <summary>
		/// Entry point when Java calls getEventName on an object that has a managed peer: the peer
		/// is found without taking over the reference Java passed, and the virtual EventName runs,
		/// so a subclass override answers.
		/// </summary>
		static IntPtr n_GetEventName (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a reference it can use, so the managed string is copied into a new Java
			// string and that local reference is returned.
			return JNIEnv.NewString (__this.EventName);
		}
		/// <summary>
		/// Its name appears in the Register attribute on EventName; the delegate is built on first
		/// use and then reused, so the JNI bridge wraps n_GetEventName only once.
		/// </summary>
		static Delegate GetGetEventNameHandler ()
		{
			if (cb_getEventName == null)
				cb_getEventName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEventName);
			return cb_getEventName;
		}

		/// <summary>
		/// Reads the name from the Java object on each access and does not cache it in managed
		/// code.
		/// </summary>
		public virtual unsafe string EventName {
			[Register ("getEventName", "()Ljava/lang/String;", "GetGetEventNameHandler")]
			get {
				// The key has the form "name.signature"; _members uses it to look up and cache the
				// Java method ID, so it must match the Java method exactly.
				const string __id = "getEventName.()Ljava/lang/String;";
				try {
					// For a plain BranchEvent this is a virtual Java call; for a managed subclass
					// the Java.Interop runtime calls the Java method non-virtually, so an override
					// that calls base does not loop back through n_GetEventName.
					JniObjectReference __r = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef converts the result to a .NET string and then deletes the
					// local reference; a null Java result gives null.
					return JNIEnv.GetString (__r.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for the array overload of addContentItems, created lazily by
		/// the handler method below.
		/// </summary>
		static Delegate cb_addContentItems_arrayLio_branch_indexing_BranchUniversalObject_;
#pragma warning restore 0169

		/// <summary>
		/// Handles a Java call to addContentItems with an array: the Java array is copied into a
		/// new managed array, the managed overload runs, and its result goes back to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_AddContentItems_arrayLio_branch_indexing_BranchUniversalObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentItems)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray makes a managed copy and does not take over the Java array's reference,
			// which still belongs to the Java caller.
			global::IO.Branch.Indexing.BranchUniversalObject[] contentItems = (global::IO.Branch.Indexing.BranchUniversalObject[]) JNIEnv.GetArray (native_contentItems, JniHandleOwnership.DoNotTransfer, typeof (global::IO.Branch.Indexing.BranchUniversalObject));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddContentItems (contentItems));
			// Copies the elements back after the managed call so that any slots the override
			// replaced are visible to the Java caller; a null array has nothing to copy.
			if (contentItems != null)
				JNIEnv.CopyArray (contentItems, native_contentItems);
			return __ret;
		}
		static Delegate GetAddContentItems_arrayLio_branch_indexing_BranchUniversalObject_Handler ()
		{
			if (cb_addContentItems_arrayLio_branch_indexing_BranchUniversalObject_ == null)
				cb_addContentItems_arrayLio_branch_indexing_BranchUniversalObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddContentItems_arrayLio_branch_indexing_BranchUniversalObject_);
			return cb_addContentItems_arrayLio_branch_indexing_BranchUniversalObject_;
		}

		/// <summary>
		/// params lets callers write AddContentItems(a, b); the items become a new Java array for
		/// one Java call, and the Java result is returned wrapped.
		/// </summary>
		[Register ("addContentItems", "([Lio/branch/indexing/BranchUniversalObject;)Lio/branch/referral/util/BranchEvent;", "GetAddContentItems_arrayLio_branch_indexing_BranchUniversalObject_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent AddContentItems (params global::IO.Branch.Indexing.BranchUniversalObject[] contentItems)
		{
			const string __id = "addContentItems.([Lio/branch/indexing/BranchUniversalObject;)Lio/branch/referral/util/BranchEvent;";
			// Creates a new Java array holding the items' JNI handles; the finally block releases
			// this local reference.
			IntPtr native_contentItems = JNIEnv.NewArray (contentItems);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentItems);
				// Java returns a BranchEvent, and GetObject wraps it for chaining, taking over the
				// local reference from the call.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// When contentItems is null there is no Java array to copy back or delete, so both
				// steps are skipped.
				if (contentItems != null) {
					// Copies the Java array back into the caller's array so any element the Java
					// method replaced is seen in C#; it must happen before the array reference is
					// deleted.
					JNIEnv.CopyArray (native_contentItems, contentItems);
					JNIEnv.DeleteLocalRef (native_contentItems);
				}
				// Keeps the managed array and its element wrappers alive until after the call, so
				// their Java handles stay valid while the native code reads the array.
				GC.KeepAlive (contentItems);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for the List overload of addContentItems.
		/// </summary>
		static Delegate cb_addContentItems_Ljava_util_List_;
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for addContentItems(List): the Java list is wrapped as an IList,
		/// the managed overload runs, and the result is returned as a new local reference.
		/// </summary>
		static IntPtr n_AddContentItems_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentItems)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java list as an IList view without taking over its
			// reference; the Java caller still owns the list.
			global::System.Collections.Generic.IList<global::IO.Branch.Indexing.BranchUniversalObject> contentItems = global::Android.Runtime.JavaList<global::IO.Branch.Indexing.BranchUniversalObject>.FromJniHandle (native_contentItems, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddContentItems (contentItems));
		}
		static Delegate GetAddContentItems_Ljava_util_List_Handler ()
		{
			if (cb_addContentItems_Ljava_util_List_ == null)
				cb_addContentItems_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddContentItems_Ljava_util_List_);
			return cb_addContentItems_Ljava_util_List_;
		}

		/// <summary>
		/// Passes any IList to the Java method that takes a java.util.List.
		/// </summary>
		[Register ("addContentItems", "(Ljava/util/List;)Lio/branch/referral/util/BranchEvent;", "GetAddContentItems_Ljava_util_List_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent AddContentItems (global::System.Collections.Generic.IList<global::IO.Branch.Indexing.BranchUniversalObject> contentItems)
		{
			const string __id = "addContentItems.(Ljava/util/List;)Lio/branch/referral/util/BranchEvent;";
			// ToLocalJniHandle turns the IList into a JNI local reference to a Java list; the
			// finally block deletes that reference after the call.
			IntPtr native_contentItems = global::Android.Runtime.JavaList<global::IO.Branch.Indexing.BranchUniversalObject>.ToLocalJniHandle (contentItems);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_contentItems);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The reference is deleted even if the call throws; GC.KeepAlive then keeps the
				// managed list reachable until this point.
				JNIEnv.DeleteLocalRef (native_contentItems);
				GC.KeepAlive (contentItems);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for addCustomDataProperty, built on the first call to its
		/// handler method.
		/// </summary>
		static Delegate cb_addCustomDataProperty_Ljava_lang_String_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path with two string arguments; both are converted to .NET strings
		/// before the virtual AddCustomDataProperty runs.
		/// </summary>
		static IntPtr n_AddCustomDataProperty_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_propertyName, IntPtr native_propertyValue)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string propertyName = JNIEnv.GetString (native_propertyName, JniHandleOwnership.DoNotTransfer);
			string propertyValue = JNIEnv.GetString (native_propertyValue, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AddCustomDataProperty (propertyName, propertyValue));
		}
		static Delegate GetAddCustomDataProperty_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addCustomDataProperty_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addCustomDataProperty_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddCustomDataProperty_Ljava_lang_String_Ljava_lang_String_);
			return cb_addCustomDataProperty_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Sends a name and value pair to the Java method, each as its own Java string.
		/// </summary>
		[Register ("addCustomDataProperty", "(Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;", "GetAddCustomDataProperty_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent AddCustomDataProperty (string propertyName, string propertyValue)
		{
			const string __id = "addCustomDataProperty.(Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;";
			// Both Java strings are created before the try block; if creating the second one
			// throws, the finally block never runs for the first.
			IntPtr native_propertyName = JNIEnv.NewString (propertyName);
			IntPtr native_propertyValue = JNIEnv.NewString (propertyValue);
			try {
				// The argument order here must match the JNI signature: name first, then value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_propertyName);
				__args [1] = new JniArgumentValue (native_propertyValue);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both local references are released, whether the call returns or throws.
				JNIEnv.DeleteLocalRef (native_propertyName);
				JNIEnv.DeleteLocalRef (native_propertyValue);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for logEvent; its JNI marshal type returns a Java boolean.
		/// </summary>
		static Delegate cb_logEvent_Landroid_content_Context_;
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for logEvent: the Context reference is wrapped without taking it
		/// over, and the bool result goes back to Java as a boolean.
		/// </summary>
		static bool n_LogEvent_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return __this.LogEvent (context);
		}
		static Delegate GetLogEvent_Landroid_content_Context_Handler ()
		{
			if (cb_logEvent_Landroid_content_Context_ == null)
				cb_logEvent_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_LogEvent_Landroid_content_Context_);
			return cb_logEvent_Landroid_content_Context_;
		}

		/// <summary>
		/// Calls the Java logEvent with the given Context and returns its boolean result unchanged;
		/// this is the last call in a chain of setters.
		/// </summary>
		[Register ("logEvent", "(Landroid/content/Context;)Z", "GetLogEvent_Landroid_content_Context_Handler")]
		public virtual unsafe bool LogEvent (global::Android.Content.Context context)
		{
			const string __id = "logEvent.(Landroid/content/Context;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Context's existing handle is passed without making a new reference, which is
				// why no local reference is deleted afterwards; null becomes a null Java
				// reference.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A boolean result needs no reference handling, so the value comes back directly.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the Context wrapper alive until the native call has returned.
				GC.KeepAlive (context);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setAdType.
		/// </summary>
		static Delegate cb_setAdType_Lio_branch_referral_util_AdType_;
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for setAdType: the AdType reference is wrapped without taking it
		/// over, and the virtual setter runs.
		/// </summary>
		static IntPtr n_SetAdType_Lio_branch_referral_util_AdType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_adType)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Branch.Referral.Util.AdType adType = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.AdType> (native_adType, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAdType (adType));
		}
		static Delegate GetSetAdType_Lio_branch_referral_util_AdType_Handler ()
		{
			if (cb_setAdType_Lio_branch_referral_util_AdType_ == null)
				cb_setAdType_Lio_branch_referral_util_AdType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAdType_Lio_branch_referral_util_AdType_);
			return cb_setAdType_Lio_branch_referral_util_AdType_;
		}

		/// <summary>
		/// Passes the AdType wrapper's own handle to Java and returns the resulting event for
		/// chaining.
		/// </summary>
		[Register ("setAdType", "(Lio/branch/referral/util/AdType;)Lio/branch/referral/util/BranchEvent;", "GetSetAdType_Lio_branch_referral_util_AdType_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetAdType (global::IO.Branch.Referral.Util.AdType adType)
		{
			const string __id = "setAdType.(Lio/branch/referral/util/AdType;)Lio/branch/referral/util/BranchEvent;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As with the constructor, null becomes a null Java reference, and no new
				// reference is made that would need deleting.
				__args [0] = new JniArgumentValue ((adType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) adType).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// GC.KeepAlive keeps the AdType wrapper alive while its handle is in use by the
				// call.
				GC.KeepAlive (adType);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setAffiliation; the string setters that follow use the same
		/// pattern of cache, callback and handler.
		/// </summary>
		static Delegate cb_setAffiliation_Ljava_lang_String_;
#pragma warning restore 0169

		static IntPtr n_SetAffiliation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_affiliation)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string affiliation = JNIEnv.GetString (native_affiliation, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAffiliation (affiliation));
		}
		static Delegate GetSetAffiliation_Ljava_lang_String_Handler ()
		{
			if (cb_setAffiliation_Ljava_lang_String_ == null)
				cb_setAffiliation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAffiliation_Ljava_lang_String_);
			return cb_setAffiliation_Ljava_lang_String_;
		}

		/// <summary>
		/// Java string wrapper: the value becomes a local Java string for one call, and the
		/// returned BranchEvent is wrapped for chaining.
		/// </summary>
		[Register ("setAffiliation", "(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;", "GetSetAffiliation_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetAffiliation (string affiliation)
		{
			const string __id = "setAffiliation.(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;";
			// This local reference belongs to the method and is deleted in the finally block.
			IntPtr native_affiliation = JNIEnv.NewString (affiliation);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_affiliation);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_affiliation);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setCoupon, created lazily by
		/// GetSetCoupon_Ljava_lang_String_Handler.
		/// </summary>
		static Delegate cb_setCoupon_Ljava_lang_String_;
#pragma warning restore 0169

		static IntPtr n_SetCoupon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_coupon)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string coupon = JNIEnv.GetString (native_coupon, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCoupon (coupon));
		}
		static Delegate GetSetCoupon_Ljava_lang_String_Handler ()
		{
			if (cb_setCoupon_Ljava_lang_String_ == null)
				cb_setCoupon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCoupon_Ljava_lang_String_);
			return cb_setCoupon_Ljava_lang_String_;
		}

		/// <summary>
		/// Same string-argument pattern as SetAffiliation, aimed at the Java setCoupon method.
		/// </summary>
		[Register ("setCoupon", "(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;", "GetSetCoupon_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetCoupon (string coupon)
		{
			const string __id = "setCoupon.(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;";
			IntPtr native_coupon = JNIEnv.NewString (coupon);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_coupon);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_coupon);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setCurrency.
		/// </summary>
		static Delegate cb_setCurrency_Lio_branch_referral_util_CurrencyType_;
#pragma warning restore 0169

		static IntPtr n_SetCurrency_Lio_branch_referral_util_CurrencyType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_currency)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Branch.Referral.Util.CurrencyType currency = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.CurrencyType> (native_currency, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCurrency (currency));
		}
		static Delegate GetSetCurrency_Lio_branch_referral_util_CurrencyType_Handler ()
		{
			if (cb_setCurrency_Lio_branch_referral_util_CurrencyType_ == null)
				cb_setCurrency_Lio_branch_referral_util_CurrencyType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCurrency_Lio_branch_referral_util_CurrencyType_);
			return cb_setCurrency_Lio_branch_referral_util_CurrencyType_;
		}

		/// <summary>
		/// Passes the CurrencyType wrapper's handle to Java without a new reference, in the same
		/// way SetAdType passes its argument.
		/// </summary>
		[Register ("setCurrency", "(Lio/branch/referral/util/CurrencyType;)Lio/branch/referral/util/BranchEvent;", "GetSetCurrency_Lio_branch_referral_util_CurrencyType_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetCurrency (global::IO.Branch.Referral.Util.CurrencyType currency)
		{
			const string __id = "setCurrency.(Lio/branch/referral/util/CurrencyType;)Lio/branch/referral/util/BranchEvent;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null currency is sent as a null Java reference; the Java method decides what
				// that means.
				__args [0] = new JniArgumentValue ((currency == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currency).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (currency);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setCustomerEventAlias.
		/// </summary>
		static Delegate cb_setCustomerEventAlias_Ljava_lang_String_;
#pragma warning restore 0169

		static IntPtr n_SetCustomerEventAlias_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_customerEventAlias)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string customerEventAlias = JNIEnv.GetString (native_customerEventAlias, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetCustomerEventAlias (customerEventAlias));
		}
		static Delegate GetSetCustomerEventAlias_Ljava_lang_String_Handler ()
		{
			if (cb_setCustomerEventAlias_Ljava_lang_String_ == null)
				cb_setCustomerEventAlias_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCustomerEventAlias_Ljava_lang_String_);
			return cb_setCustomerEventAlias_Ljava_lang_String_;
		}

		/// <summary>
		/// Same string-argument pattern as SetAffiliation; the alias string exists on the Java side
		/// only for the length of this call.
		/// </summary>
		[Register ("setCustomerEventAlias", "(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;", "GetSetCustomerEventAlias_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetCustomerEventAlias (string customerEventAlias)
		{
			const string __id = "setCustomerEventAlias.(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;";
			IntPtr native_customerEventAlias = JNIEnv.NewString (customerEventAlias);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_customerEventAlias);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_customerEventAlias);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setDescription.
		/// </summary>
		static Delegate cb_setDescription_Ljava_lang_String_;
#pragma warning restore 0169

		static IntPtr n_SetDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_description)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDescription (description));
		}
		static Delegate GetSetDescription_Ljava_lang_String_Handler ()
		{
			if (cb_setDescription_Ljava_lang_String_ == null)
				cb_setDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDescription_Ljava_lang_String_);
			return cb_setDescription_Ljava_lang_String_;
		}

		/// <summary>
		/// Same string-argument pattern: create the Java string, call the method, then delete the
		/// local reference in finally.
		/// </summary>
		[Register ("setDescription", "(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;", "GetSetDescription_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetDescription (string description)
		{
			const string __id = "setDescription.(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;";
			IntPtr native_description = JNIEnv.NewString (description);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_description);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_description);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setRevenue; its marshal type carries a double argument.
		/// </summary>
		static Delegate cb_setRevenue_D;
#pragma warning restore 0169

		/// <summary>
		/// Java-to-managed path for setRevenue; the double arrives by value, so only the peer
		/// lookup and the returned reference need handling.
		/// </summary>
		static IntPtr n_SetRevenue_D (IntPtr jnienv, IntPtr native__this, double revenue)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRevenue (revenue));
		}
		static Delegate GetSetRevenue_DHandler ()
		{
			if (cb_setRevenue_D == null)
				cb_setRevenue_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SetRevenue_D);
			return cb_setRevenue_D;
		}

		/// <summary>
		/// A primitive double needs no JNI reference, so unlike the string and object setters this
		/// method has no try/finally and nothing to release.
		/// </summary>
		[Register ("setRevenue", "(D)Lio/branch/referral/util/BranchEvent;", "GetSetRevenue_DHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetRevenue (double revenue)
		{
			const string __id = "setRevenue.(D)Lio/branch/referral/util/BranchEvent;";
			// The double is passed as a raw JNI value; its precision is kept exactly, since both
			// Java and .NET doubles are 64-bit IEEE 754.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (revenue);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setSearchQuery.
		/// </summary>
		static Delegate cb_setSearchQuery_Ljava_lang_String_;
#pragma warning restore 0169

		static IntPtr n_SetSearchQuery_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchQuery)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string searchQuery = JNIEnv.GetString (native_searchQuery, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSearchQuery (searchQuery));
		}
		static Delegate GetSetSearchQuery_Ljava_lang_String_Handler ()
		{
			if (cb_setSearchQuery_Ljava_lang_String_ == null)
				cb_setSearchQuery_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSearchQuery_Ljava_lang_String_);
			return cb_setSearchQuery_Ljava_lang_String_;
		}

		/// <summary>
		/// Same string-argument pattern as SetAffiliation, for the Java setSearchQuery method.
		/// </summary>
		[Register ("setSearchQuery", "(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;", "GetSetSearchQuery_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetSearchQuery (string searchQuery)
		{
			const string __id = "setSearchQuery.(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;";
			IntPtr native_searchQuery = JNIEnv.NewString (searchQuery);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_searchQuery);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_searchQuery);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setShipping; it follows the primitive-double pattern of
		/// setRevenue.
		/// </summary>
		static Delegate cb_setShipping_D;
#pragma warning restore 0169

		static IntPtr n_SetShipping_D (IntPtr jnienv, IntPtr native__this, double shipping)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetShipping (shipping));
		}
		static Delegate GetSetShipping_DHandler ()
		{
			if (cb_setShipping_D == null)
				cb_setShipping_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SetShipping_D);
			return cb_setShipping_D;
		}

		/// <summary>
		/// Primitive double setter like SetRevenue: no references are created, and the Java result
		/// is wrapped for chaining.
		/// </summary>
		[Register ("setShipping", "(D)Lio/branch/referral/util/BranchEvent;", "GetSetShipping_DHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetShipping (double shipping)
		{
			const string __id = "setShipping.(D)Lio/branch/referral/util/BranchEvent;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (shipping);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setTax, also a double-argument callback.
		/// </summary>
		static Delegate cb_setTax_D;
#pragma warning restore 0169

		static IntPtr n_SetTax_D (IntPtr jnienv, IntPtr native__this, double tax)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTax (tax));
		}
		static Delegate GetSetTax_DHandler ()
		{
			if (cb_setTax_D == null)
				cb_setTax_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_L) n_SetTax_D);
			return cb_setTax_D;
		}

		/// <summary>
		/// Primitive double setter, the same as SetRevenue and SetShipping except for the Java
		/// method it names.
		/// </summary>
		[Register ("setTax", "(D)Lio/branch/referral/util/BranchEvent;", "GetSetTax_DHandler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetTax (double tax)
		{
			const string __id = "setTax.(D)Lio/branch/referral/util/BranchEvent;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (tax);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached callback delegate for setTransactionID.
		/// </summary>
		static Delegate cb_setTransactionID_Ljava_lang_String_;
#pragma warning restore 0169

		static IntPtr n_SetTransactionID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transactionID)
		{
			global::IO.Branch.Referral.Util.BranchEvent __this = global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string transactionID = JNIEnv.GetString (native_transactionID, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetTransactionID (transactionID));
		}
		static Delegate GetSetTransactionID_Ljava_lang_String_Handler ()
		{
			if (cb_setTransactionID_Ljava_lang_String_ == null)
				cb_setTransactionID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetTransactionID_Ljava_lang_String_);
			return cb_setTransactionID_Ljava_lang_String_;
		}

		/// <summary>
		/// Same string-argument pattern as SetAffiliation; the ID string is deleted on the Java
		/// side after the call.
		/// </summary>
		[Register ("setTransactionID", "(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;", "GetSetTransactionID_Ljava_lang_String_Handler")]
		public virtual unsafe global::IO.Branch.Referral.Util.BranchEvent SetTransactionID (string transactionID)
		{
			const string __id = "setTransactionID.(Ljava/lang/String;)Lio/branch/referral/util/BranchEvent;";
			IntPtr native_transactionID = JNIEnv.NewString (transactionID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_transactionID);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BranchEvent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_transactionID);
			}
		}

		/// <summary>
		/// Holds the JNI class name and managed type that every member above uses to resolve and
		/// cache method IDs by their "name.signature" keys. It is the only static field with an
		/// initializer and it is read only through properties and methods, so where it is declared
		/// does not affect initialization order.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/util/BranchEvent", typeof (BranchEvent));

		/// <summary>
		/// Java.Lang.Object reads this property to find the member table, so invocation and
		/// peer-type checks use this class's Java type and not the base type's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	}
}
