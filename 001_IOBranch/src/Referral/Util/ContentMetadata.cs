/*
 * Lets C# code read and change a Java object describing an item (product details, price, rating,
 * address, location and free-form key/value metadata) and call its setter-style methods through
 * JNI. Properties read and write the Java instance fields directly by name and type signature,
 * while methods invoke the Java methods. Every JNI lookup goes through the static _members table,
 * which resolves the Java class and caches field and method IDs. Each virtual method has a cached
 * delegate and a static n_ callback, so that Java calls on a managed subclass reach the managed
 * override. The nested CONDITION type wraps a Java enum with the same pattern.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral.Util {

	/// <summary>
	/// Maps this type to its existing Java class, and DoNotGenerateAcw stops the build from
	/// emitting a second Java wrapper class for it. Implementing IParcelable lets instances go
	/// wherever Android expects a Parcelable, with the real work done by the Java writeToParcel and
	/// the static Creator.
	/// </summary>
	[Register ("io/branch/referral/util/ContentMetadata", DoNotGenerateAcw = true)]
	public class ContentMetadata : global::Java.Lang.Object, global::Android.OS.IParcelable {

		/// <summary>
		/// Reads and writes the Java instance field directly, bypassing any Java getter or setter,
		/// so checks those methods might make do not run here. Each read crosses JNI and builds a
		/// fresh .NET string, and nothing is cached on the managed side.
		/// </summary>
		[Register ("addressCity")]
		public string AddressCity {
			// The field id is the Java field name joined to its JNI type signature, and _members
			// resolves it and keeps it for later accesses.
			get {
				const string __id = "addressCity.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference from the field read to GetString,
				// which releases it once the characters are converted, so the getter leaves no
				// reference behind.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "addressCity.Ljava/lang/String;";
				// NewString makes a new Java string as a local reference owned by this setter.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// After the store, the Java field refers to the string itself, so the setter's
					// local reference is no longer needed to keep it alive.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting in finally runs even when the field write throws, which keeps local
					// references from piling up in the current JNI frame, where only a limited
					// number may be live at once.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same direct field access as AddressCity, for the country. Writing it here does not go
		/// through the Java setAddress method.
		/// </summary>
		[Register ("addressCountry")]
		public string AddressCountry {
			get {
				const string __id = "addressCountry.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "addressCountry.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Postal code as a plain string field, with the same read and write path as AddressCity.
		/// No format is checked on the managed side.
		/// </summary>
		[Register ("addressPostalCode")]
		public string AddressPostalCode {
			get {
				const string __id = "addressPostalCode.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "addressPostalCode.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Region of the address, read and written straight on the Java field like the other
		/// address parts.
		/// </summary>
		[Register ("addressRegion")]
		public string AddressRegion {
			get {
				const string __id = "addressRegion.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "addressRegion.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Street line of the address. Like the other four address properties it can be set alone
		/// here, while SetAddress sends all five in one Java call.
		/// </summary>
		[Register ("addressStreet")]
		public string AddressStreet {
			get {
				const string __id = "addressStreet.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "addressStreet.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Enum-typed field. The getter wraps the Java enum constant as a CONDITION peer and the
		/// setter passes that constant's Java object back into the field.
		/// </summary>
		[Register ("condition")]
		public ContentMetadata.CONDITION Condition {
			get {
				const string __id = "condition.Lio/branch/referral/util/ContentMetadata$CONDITION;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// GetObject takes over the local reference from the field read and returns null
				// when the field holds Java null.
				return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "condition.Lio/branch/referral/util/ContentMetadata$CONDITION;";
				// ToLocalJniHandle makes a new local reference to the value's Java object, which
				// the finally block deletes after the field has stored its own reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Read-only static field that Android looks up on Parcelable classes to rebuild instances
		/// from a Parcel. Exposing it lets managed code unparcel these objects itself.
		/// </summary>
		[Register ("CREATOR")]
		public static global::Android.OS.IParcelableCreator Creator {
			get {
				const string __id = "CREATOR.Landroid/os/Parcelable$Creator;";
				// A static field read needs no instance, only the class that _members has
				// resolved.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Currency of the price, held as a Java object. It follows the wrap-on-read and
		/// handle-on-write pattern of Condition.
		/// </summary>
		[Register ("currencyType")]
		public CurrencyType CurrencyType {
			get {
				const string __id = "currencyType.Lio/branch/referral/util/CurrencyType;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<CurrencyType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "currencyType.Lio/branch/referral/util/CurrencyType;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boxed Java Double rather than a .NET double, so the field can hold Java null, and the
		/// getter then returns null. Check for null before calling DoubleValue on the result.
		/// </summary>
		[Register ("latitude")]
		public global::Java.Lang.Double Latitude {
			get {
				const string __id = "latitude.Ljava/lang/Double;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Wraps the boxed number and takes over the local reference from the field read.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "latitude.Ljava/lang/Double;";
				// A new local reference to the Double's Java object is made for the store and
				// released in finally.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Second coordinate, also a nullable boxed Double. Setting it alone leaves Latitude
		/// untouched.
		/// </summary>
		[Register ("longitude")]
		public global::Java.Lang.Double Longitude {
			get {
				const string __id = "longitude.Ljava/lang/Double;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "longitude.Ljava/lang/Double;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Amount as a nullable boxed Double. The unit is not part of this value and sits in the
		/// separate CurrencyType field.
		/// </summary>
		[Register ("price")]
		public global::Java.Lang.Double Price {
			get {
				const string __id = "price.Ljava/lang/Double;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "price.Ljava/lang/Double;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Brand name string, read and written straight on the Java field without calling
		/// setProductBrand.
		/// </summary>
		[Register ("productBrand")]
		public string ProductBrand {
			get {
				const string __id = "productBrand.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "productBrand.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Category as a Java object field. A read wraps whatever object Java holds, or gives null
		/// when the field is empty.
		/// </summary>
		[Register ("productCategory")]
		public ProductCategory ProductCategory {
			get {
				const string __id = "productCategory.Lio/branch/referral/util/ProductCategory;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<ProductCategory> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "productCategory.Lio/branch/referral/util/ProductCategory;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Product name string with the same direct field access as the address properties.
		/// </summary>
		[Register ("productName")]
		public string ProductName {
			get {
				const string __id = "productName.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "productName.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Variant string. Writing the property and calling SetProductVariant reach the same Java
		/// object by different routes, field store versus Java method.
		/// </summary>
		[Register ("productVariant")]
		public string ProductVariant {
			get {
				const string __id = "productVariant.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "productVariant.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boxed Double, so both fractional amounts such as 1.5 and an unset Java null can be held.
		/// </summary>
		[Register ("quantity")]
		public global::Java.Lang.Double Quantity {
			get {
				const string __id = "quantity.Ljava/lang/Double;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "quantity.Ljava/lang/Double;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Rating value as a nullable boxed Double. It stands next to RatingAverage, RatingMax and
		/// RatingCount, which the four-argument SetRating sends in one call.
		/// </summary>
		[Register ("rating")]
		public global::Java.Lang.Double Rating {
			get {
				const string __id = "rating.Ljava/lang/Double;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "rating.Ljava/lang/Double;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Average rating as a boxed Double, separate from the single Rating value.
		/// </summary>
		[Register ("ratingAverage")]
		public global::Java.Lang.Double RatingAverage {
			get {
				const string __id = "ratingAverage.Ljava/lang/Double;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ratingAverage.Ljava/lang/Double;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boxed Java Integer rather than Double, unlike the other rating fields. Read it with
		/// IntValue after a null check.
		/// </summary>
		[Register ("ratingCount")]
		public global::Java.Lang.Integer RatingCount {
			get {
				const string __id = "ratingCount.Ljava/lang/Integer;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The Integer wrapper takes over the local reference from the field read, as the
				// Double getters do.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ratingCount.Ljava/lang/Integer;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Upper end of the rating scale as a boxed Double. Nothing here checks that Rating or
		/// RatingAverage lie below it.
		/// </summary>
		[Register ("ratingMax")]
		public global::Java.Lang.Double RatingMax {
			get {
				const string __id = "ratingMax.Ljava/lang/Double;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "ratingMax.Ljava/lang/Double;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Stock-keeping identifier string, read and written straight on the Java field.
		/// </summary>
		[Register ("sku")]
		public string Sku {
			get {
				const string __id = "sku.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "sku.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Lookup table shared by every JNI call in this class, keyed by the name.signature strings
		/// used throughout. It resolves the Java class once and keeps field and method IDs. Passing
		/// typeof(ContentMetadata) lets it tell this type apart from managed subclasses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/util/ContentMetadata", typeof (ContentMetadata));

		/// <summary>
		/// Raw handle of the resolved Java class, for internal code that needs the jclass itself.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the same member table, so base-class JNI calls resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this marks the boundary between this wrapper and user
		/// subclasses. When the instance is a managed subclass, virtual calls through _members run
		/// the Java implementation directly instead of looping back into the managed override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, compared with the runtime type of this to pick a
		/// virtual or non-virtual Java call.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether the
		/// wrapper takes over the given reference or makes its own.
		/// </summary>
		protected ContentMetadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object. The base call starts with no handle, and the early return
		/// covers the case where the Java side has already built this object and is activating its
		/// managed peer, so no second Java instance is made.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ContentMetadata () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type lets StartCreateInstance choose the Java class to build:
			// this class for a plain ContentMetadata, or the subclass's own Java class for a
			// managed subclass.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// SetHandle ties the new Java object to this managed peer and takes over the local
			// reference before FinishCreateInstance completes construction.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback of the getCustomMetadata getter, null
		/// until first requested.
		/// </summary>
		static Delegate cb_getCustomMetadata;
		/// <summary>
		/// Named in the Register attribute on CustomMetadata. The runtime calls it when it
		/// registers native methods for a managed subclass that overrides the property, and it
		/// builds the delegate only once.
		/// </summary>
		static Delegate GetGetCustomMetadataHandler ()
		{
			if (cb_getCustomMetadata == null)
				cb_getCustomMetadata = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCustomMetadata));
			return cb_getCustomMetadata;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for the Java this without taking over
		/// the reference, which the Java caller still owns, reads the possibly overridden property,
		/// and converts the dictionary to a new local reference that becomes Java's return value.
		/// </summary>
		static IntPtr n_GetCustomMetadata (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.CustomMetadata);
		}

		/// <summary>
		/// Free-form string pairs returned by the Java getCustomMetadata method. The property has
		/// no setter, and each read calls Java again.
		/// </summary>
		public virtual unsafe IDictionary<string, string> CustomMetadata {
			[Register ("getCustomMetadata", "()Ljava/util/HashMap;", "GetGetCustomMetadataHandler")]
			get {
				const string __id = "getCustomMetadata.()Ljava/util/HashMap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle takes over the returned local reference and presents the Java
				// HashMap as IDictionary<string, string>.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getImageCaptions, built on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_getImageCaptions;
		/// <summary>
		/// Connector named in the Register attribute on ImageCaptions, used only when a managed
		/// subclass overrides that property.
		/// </summary>
		static Delegate GetGetImageCaptionsHandler ()
		{
			if (cb_getImageCaptions == null)
				cb_getImageCaptions = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetImageCaptions));
			return cb_getImageCaptions;
		}

		/// <summary>
		/// Converts the managed override's list into a Java list reference to hand back to the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetImageCaptions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.ImageCaptions);
		}

		/// <summary>
		/// Captions returned by the Java getImageCaptions method, presented as IList&lt;string&gt;
		/// over the returned ArrayList. Read-only, with a fresh JNI call on each access.
		/// </summary>
		public virtual unsafe IList<string> ImageCaptions {
			[Register ("getImageCaptions", "()Ljava/util/ArrayList;", "GetGetImageCaptionsHandler")]
			get {
				const string __id = "getImageCaptions.()Ljava/util/ArrayList;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for addCustomMetadata, keyed in its name by the Java parameter
		/// types.
		/// </summary>
		static Delegate cb_addCustomMetadata_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector used when a managed subclass overrides AddCustomMetadata. It wraps
		/// n_AddCustomMetadata once and reuses it afterwards.
		/// </summary>
		static Delegate GetAddCustomMetadata_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_addCustomMetadata_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_addCustomMetadata_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_AddCustomMetadata_Ljava_lang_String_Ljava_lang_String_));
			return cb_addCustomMetadata_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Strings arriving from Java are read with DoNotTransfer because their references belong
		/// to the Java caller's frame, which the JVM frees when the native method returns.
		/// </summary>
		static IntPtr n_AddCustomMetadata_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var key = JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference that Java receives as the method's
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.AddCustomMetadata (key, value));
		}

		/// <summary>
		/// Passes key and value to the Java addCustomMetadata and wraps the ContentMetadata it
		/// returns. The result is a peer for whatever object Java returned, which is what makes
		/// call chaining possible.
		/// </summary>
		[Register ("addCustomMetadata", "(Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;", "GetAddCustomMetadata_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe ContentMetadata AddCustomMetadata (string key, string value)
		{
			const string __id = "addCustomMetadata.(Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;";
			// Both strings become local references that this method owns, and both are deleted in
			// finally.
			IntPtr native_key = JNIEnv.NewString (key);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// The argument block lives on the stack for the length of the call, and its order
				// must match the Java signature: key first, then value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached callback delegate for addImageCaptions, which takes a String array.
		/// </summary>
		static Delegate cb_addImageCaptions_arrayLjava_lang_String_;
		/// <summary>
		/// Connector for a managed override of AddImageCaptions, creating the delegate on first
		/// request.
		/// </summary>
		static Delegate GetAddImageCaptions_arrayLjava_lang_String_Handler ()
		{
			if (cb_addImageCaptions_arrayLjava_lang_String_ == null)
				cb_addImageCaptions_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_AddImageCaptions_arrayLjava_lang_String_));
			return cb_addImageCaptions_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Turns the Java String array into a managed array, calls the possibly overridden
		/// AddImageCaptions, then copies the managed array back into the Java array. Example: an
		/// override that sets captions[0] to "x" leaves the Java caller's array holding "x" at
		/// index 0.
		/// </summary>
		static IntPtr n_AddImageCaptions_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_captions)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed copy of the elements. DoNotTransfer because the Java array
			// still belongs to the caller.
			var captions = (string[]) JNIEnv.GetArray (native_captions, JniHandleOwnership.DoNotTransfer, typeof (string));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddImageCaptions (captions));
			// With a null array from Java there is nothing to copy back, so the step is skipped.
			if (captions != null)
				JNIEnv.CopyArray (captions, native_captions);
			return __ret;
		}

		/// <summary>
		/// params lets callers write AddImageCaptions("front", "back"). The managed array is copied
		/// into a new Java String array for the call.
		/// </summary>
		[Register ("addImageCaptions", "([Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;", "GetAddImageCaptions_arrayLjava_lang_String_Handler")]
		public virtual unsafe ContentMetadata AddImageCaptions (params string[] captions)
		{
			const string __id = "addImageCaptions.([Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;";
			// NewArray creates the Java array as a local reference that this method owns until the
			// finally block.
			IntPtr native_captions = JNIEnv.NewArray (captions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_captions);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copying the Java array back over the managed one makes any in-place change done
				// by Java visible in the caller's array, and the local reference is then released.
				// Both steps are skipped when captions is null.
				if (captions != null) {
					JNIEnv.CopyArray (native_captions, captions);
					JNIEnv.DeleteLocalRef (native_captions);
				}
				// Keeps the managed array reachable until after the copy-back, so it cannot be
				// collected while the call is still in progress.
				global::System.GC.KeepAlive (captions);
			}
		}

		/// <summary>
		/// Cached callback delegate for convertToJson.
		/// </summary>
		static Delegate cb_convertToJson;
		/// <summary>
		/// Connector used when a managed subclass overrides ConvertToJson.
		/// </summary>
		static Delegate GetConvertToJsonHandler ()
		{
			if (cb_convertToJson == null)
				cb_convertToJson = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_ConvertToJson));
			return cb_convertToJson;
		}

		/// <summary>
		/// Hands the override's JSONObject back to Java as a new local reference.
		/// </summary>
		static IntPtr n_ConvertToJson (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ConvertToJson ());
		}

		/// <summary>
		/// Asks the Java object for an org.json JSONObject and wraps it. The result is itself a
		/// Java object, so reading its keys takes further JNI calls.
		/// </summary>
		[Register ("convertToJson", "()Lorg/json/JSONObject;", "GetConvertToJsonHandler")]
		public virtual unsafe global::Org.Json.JSONObject ConvertToJson ()
		{
			const string __id = "convertToJson.()Lorg/json/JSONObject;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static factory with an empty connector, because static methods cannot be overridden and
		/// need no callback. It passes the reader's handle, or Java null when jsonReader is null,
		/// and wraps the ContentMetadata that Java returns.
		/// </summary>
		[Register ("createFromJson", "(Lio/branch/referral/BranchUtil$JsonReader;)Lio/branch/referral/util/ContentMetadata;", "")]
		public static unsafe ContentMetadata CreateFromJson (global::IO.Branch.Referral.BranchUtil.JsonReader jsonReader)
		{
			const string __id = "createFromJson.(Lio/branch/referral/BranchUtil$JsonReader;)Lio/branch/referral/util/ContentMetadata;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((jsonReader == null) ? IntPtr.Zero : jsonReader.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps jsonReader's wrapper alive until the call has finished, so its finalizer
				// cannot release the Java object whose handle was passed.
				global::System.GC.KeepAlive (jsonReader);
			}
		}

		/// <summary>
		/// Cached callback delegate for describeContents, which returns a primitive int.
		/// </summary>
		static Delegate cb_describeContents;
		/// <summary>
		/// Connector for a managed override of DescribeContents, using the int-returning marshal
		/// signature.
		/// </summary>
		static Delegate GetDescribeContentsHandler ()
		{
			if (cb_describeContents == null)
				cb_describeContents = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_DescribeContents));
			return cb_describeContents;
		}

		/// <summary>
		/// Returns the override's int directly, because a primitive needs no reference conversion.
		/// </summary>
		static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DescribeContents ();
		}

		/// <summary>
		/// Part of the Parcelable contract. The int from Java is returned unchanged, and as it is a
		/// primitive there is no local reference to release.
		/// </summary>
		[Register ("describeContents", "()I", "GetDescribeContentsHandler")]
		public virtual unsafe int DescribeContents ()
		{
			const string __id = "describeContents.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Cached callback delegate for the five-string setAddress.
		/// </summary>
		static Delegate cb_setAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Connector for a managed override of SetAddress, creating the delegate that takes five
		/// string handles.
		/// </summary>
		static Delegate GetSetAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLLL_L (n_SetAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
			return cb_setAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads each of the five Java strings without taking over its reference, then passes them
		/// to the managed method in the same order.
		/// </summary>
		static IntPtr n_SetAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_street, IntPtr native_city, IntPtr native_region, IntPtr native_country, IntPtr native_postalCode)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var street = JNIEnv.GetString (native_street, JniHandleOwnership.DoNotTransfer);
			var city = JNIEnv.GetString (native_city, JniHandleOwnership.DoNotTransfer);
			var region = JNIEnv.GetString (native_region, JniHandleOwnership.DoNotTransfer);
			var country = JNIEnv.GetString (native_country, JniHandleOwnership.DoNotTransfer);
			var postalCode = JNIEnv.GetString (native_postalCode, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAddress (street, city, region, country, postalCode));
		}

		/// <summary>
		/// Sends five strings to the Java setAddress in signature order: street, city, region,
		/// country, postal code. All share one type, so swapped arguments at a call site are not
		/// caught by the compiler.
		/// </summary>
		[Register ("setAddress", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;", "GetSetAddress_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe ContentMetadata SetAddress (string street, string city, string region, string country, string postalCode)
		{
			const string __id = "setAddress.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;";
			// Each string becomes a local reference owned here, and all five are deleted in
			// finally whether or not the call throws.
			IntPtr native_street = JNIEnv.NewString (street);
			IntPtr native_city = JNIEnv.NewString (city);
			IntPtr native_region = JNIEnv.NewString (region);
			IntPtr native_country = JNIEnv.NewString (country);
			IntPtr native_postalCode = JNIEnv.NewString (postalCode);
			try {
				// Slot order follows the Java parameter list. Moving one entry would send, for
				// example, the city as the street.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_street);
				__args [1] = new JniArgumentValue (native_city);
				__args [2] = new JniArgumentValue (native_region);
				__args [3] = new JniArgumentValue (native_country);
				__args [4] = new JniArgumentValue (native_postalCode);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_street);
				JNIEnv.DeleteLocalRef (native_city);
				JNIEnv.DeleteLocalRef (native_region);
				JNIEnv.DeleteLocalRef (native_country);
				JNIEnv.DeleteLocalRef (native_postalCode);
			}
		}

		/// <summary>
		/// Cached callback delegate for setContentSchema.
		/// </summary>
		static Delegate cb_setContentSchema_Lio_branch_referral_util_BranchContentSchema_;
		/// <summary>
		/// Connector used when a managed subclass overrides SetContentSchema.
		/// </summary>
		static Delegate GetSetContentSchema_Lio_branch_referral_util_BranchContentSchema_Handler ()
		{
			if (cb_setContentSchema_Lio_branch_referral_util_BranchContentSchema_ == null)
				cb_setContentSchema_Lio_branch_referral_util_BranchContentSchema_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetContentSchema_Lio_branch_referral_util_BranchContentSchema_));
			return cb_setContentSchema_Lio_branch_referral_util_BranchContentSchema_;
		}

		/// <summary>
		/// Wraps the incoming schema without taking over the reference, because the Java caller
		/// still owns it.
		/// </summary>
		static IntPtr n_SetContentSchema_Lio_branch_referral_util_BranchContentSchema_ (IntPtr jnienv, IntPtr native__this, IntPtr native_contentSchema)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var contentSchema = global::Java.Lang.Object.GetObject<BranchContentSchema> (native_contentSchema, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetContentSchema (contentSchema));
		}

		/// <summary>
		/// Passes the schema object's existing handle, or Java null. Unlike string arguments, no
		/// new reference is made here, so nothing is deleted and KeepAlive guards the wrapper
		/// instead.
		/// </summary>
		[Register ("setContentSchema", "(Lio/branch/referral/util/BranchContentSchema;)Lio/branch/referral/util/ContentMetadata;", "GetSetContentSchema_Lio_branch_referral_util_BranchContentSchema_Handler")]
		public virtual unsafe ContentMetadata SetContentSchema (BranchContentSchema contentSchema)
		{
			const string __id = "setContentSchema.(Lio/branch/referral/util/BranchContentSchema;)Lio/branch/referral/util/ContentMetadata;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((contentSchema == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentSchema).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Prevents the schema wrapper from being finalized while Java may still be using
				// its handle during the call.
				global::System.GC.KeepAlive (contentSchema);
			}
		}

		/// <summary>
		/// Cached callback delegate for the two-Double setLocation.
		/// </summary>
		static Delegate cb_setLocation_Ljava_lang_Double_Ljava_lang_Double_;
		/// <summary>
		/// Connector for a managed override of SetLocation.
		/// </summary>
		static Delegate GetSetLocation_Ljava_lang_Double_Ljava_lang_Double_Handler ()
		{
			if (cb_setLocation_Ljava_lang_Double_Ljava_lang_Double_ == null)
				cb_setLocation_Ljava_lang_Double_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetLocation_Ljava_lang_Double_Ljava_lang_Double_));
			return cb_setLocation_Ljava_lang_Double_Ljava_lang_Double_;
		}

		/// <summary>
		/// Wraps both incoming Double references without taking them over, then calls the managed
		/// method.
		/// </summary>
		static IntPtr n_SetLocation_Ljava_lang_Double_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_latitude, IntPtr native_longitude)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var latitude = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_latitude, JniHandleOwnership.DoNotTransfer);
			var longitude = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_longitude, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetLocation (latitude, longitude));
		}

		/// <summary>
		/// Sends latitude and longitude as two boxed Doubles, either of which may be null and then
		/// arrives as Java null. Example: SetLocation(new Java.Lang.Double(52.5), new
		/// Java.Lang.Double(13.4)) passes two Double objects, not primitives.
		/// </summary>
		[Register ("setLocation", "(Ljava/lang/Double;Ljava/lang/Double;)Lio/branch/referral/util/ContentMetadata;", "GetSetLocation_Ljava_lang_Double_Ljava_lang_Double_Handler")]
		public virtual unsafe ContentMetadata SetLocation (global::Java.Lang.Double latitude, global::Java.Lang.Double longitude)
		{
			const string __id = "setLocation.(Ljava/lang/Double;Ljava/lang/Double;)Lio/branch/referral/util/ContentMetadata;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((latitude == null) ? IntPtr.Zero : ((global::Java.Lang.Object) latitude).Handle);
				__args [1] = new JniArgumentValue ((longitude == null) ? IntPtr.Zero : ((global::Java.Lang.Object) longitude).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers are kept alive until the call returns, since their handles were
				// passed without new references.
				global::System.GC.KeepAlive (latitude);
				global::System.GC.KeepAlive (longitude);
			}
		}

		/// <summary>
		/// Cached callback delegate for setPrice, which takes a Double and a currency object.
		/// </summary>
		static Delegate cb_setPrice_Ljava_lang_Double_Lio_branch_referral_util_CurrencyType_;
		/// <summary>
		/// Connector for a managed override of SetPrice.
		/// </summary>
		static Delegate GetSetPrice_Ljava_lang_Double_Lio_branch_referral_util_CurrencyType_Handler ()
		{
			if (cb_setPrice_Ljava_lang_Double_Lio_branch_referral_util_CurrencyType_ == null)
				cb_setPrice_Ljava_lang_Double_Lio_branch_referral_util_CurrencyType_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_SetPrice_Ljava_lang_Double_Lio_branch_referral_util_CurrencyType_));
			return cb_setPrice_Ljava_lang_Double_Lio_branch_referral_util_CurrencyType_;
		}

		/// <summary>
		/// Converts the price and currency references into managed wrappers without taking them
		/// over.
		/// </summary>
		static IntPtr n_SetPrice_Ljava_lang_Double_Lio_branch_referral_util_CurrencyType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_price, IntPtr native_currency)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var price = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_price, JniHandleOwnership.DoNotTransfer);
			var currency = global::Java.Lang.Object.GetObject<CurrencyType> (native_currency, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPrice (price, currency));
		}

		/// <summary>
		/// Sends the amount and its currency in one Java call, either of them possibly null.
		/// Example: SetPrice(new Java.Lang.Double(9.99), currency) passes the boxed amount and the
		/// currency object's handle.
		/// </summary>
		[Register ("setPrice", "(Ljava/lang/Double;Lio/branch/referral/util/CurrencyType;)Lio/branch/referral/util/ContentMetadata;", "GetSetPrice_Ljava_lang_Double_Lio_branch_referral_util_CurrencyType_Handler")]
		public virtual unsafe ContentMetadata SetPrice (global::Java.Lang.Double price, CurrencyType currency)
		{
			const string __id = "setPrice.(Ljava/lang/Double;Lio/branch/referral/util/CurrencyType;)Lio/branch/referral/util/ContentMetadata;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((price == null) ? IntPtr.Zero : ((global::Java.Lang.Object) price).Handle);
				__args [1] = new JniArgumentValue ((currency == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currency).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both argument wrappers alive across the JNI call.
				global::System.GC.KeepAlive (price);
				global::System.GC.KeepAlive (currency);
			}
		}

		/// <summary>
		/// Cached callback delegate for setProductBrand.
		/// </summary>
		static Delegate cb_setProductBrand_Ljava_lang_String_;
		/// <summary>
		/// Connector for a managed override of SetProductBrand.
		/// </summary>
		static Delegate GetSetProductBrand_Ljava_lang_String_Handler ()
		{
			if (cb_setProductBrand_Ljava_lang_String_ == null)
				cb_setProductBrand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProductBrand_Ljava_lang_String_));
			return cb_setProductBrand_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string without taking over its reference, then calls the managed method.
		/// </summary>
		static IntPtr n_SetProductBrand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productBrand)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var productBrand = JNIEnv.GetString (native_productBrand, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProductBrand (productBrand));
		}

		/// <summary>
		/// Calls the Java setProductBrand instead of writing the field as the ProductBrand property
		/// does, so any logic in the Java setter runs.
		/// </summary>
		[Register ("setProductBrand", "(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;", "GetSetProductBrand_Ljava_lang_String_Handler")]
		public virtual unsafe ContentMetadata SetProductBrand (string productBrand)
		{
			const string __id = "setProductBrand.(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;";
			// Local reference for the brand string, released in finally.
			IntPtr native_productBrand = JNIEnv.NewString (productBrand);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_productBrand);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_productBrand);
			}
		}

		/// <summary>
		/// Cached callback delegate for setProductCategory.
		/// </summary>
		static Delegate cb_setProductCategory_Lio_branch_referral_util_ProductCategory_;
		/// <summary>
		/// Connector for a managed override of SetProductCategory.
		/// </summary>
		static Delegate GetSetProductCategory_Lio_branch_referral_util_ProductCategory_Handler ()
		{
			if (cb_setProductCategory_Lio_branch_referral_util_ProductCategory_ == null)
				cb_setProductCategory_Lio_branch_referral_util_ProductCategory_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProductCategory_Lio_branch_referral_util_ProductCategory_));
			return cb_setProductCategory_Lio_branch_referral_util_ProductCategory_;
		}

		/// <summary>
		/// Wraps the category reference without taking it over.
		/// </summary>
		static IntPtr n_SetProductCategory_Lio_branch_referral_util_ProductCategory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productCategory)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var productCategory = global::Java.Lang.Object.GetObject<ProductCategory> (native_productCategory, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProductCategory (productCategory));
		}

		/// <summary>
		/// Passes the category object's handle, or Java null, to the Java setter and wraps the
		/// object it returns.
		/// </summary>
		[Register ("setProductCategory", "(Lio/branch/referral/util/ProductCategory;)Lio/branch/referral/util/ContentMetadata;", "GetSetProductCategory_Lio_branch_referral_util_ProductCategory_Handler")]
		public virtual unsafe ContentMetadata SetProductCategory (ProductCategory productCategory)
		{
			const string __id = "setProductCategory.(Lio/branch/referral/util/ProductCategory;)Lio/branch/referral/util/ContentMetadata;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((productCategory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) productCategory).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the category wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (productCategory);
			}
		}

		/// <summary>
		/// Cached callback delegate for setProductCondition, which takes the nested enum type.
		/// </summary>
		static Delegate cb_setProductCondition_Lio_branch_referral_util_ContentMetadata_CONDITION_;
		/// <summary>
		/// Connector for a managed override of SetProductCondition.
		/// </summary>
		static Delegate GetSetProductCondition_Lio_branch_referral_util_ContentMetadata_CONDITION_Handler ()
		{
			if (cb_setProductCondition_Lio_branch_referral_util_ContentMetadata_CONDITION_ == null)
				cb_setProductCondition_Lio_branch_referral_util_ContentMetadata_CONDITION_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProductCondition_Lio_branch_referral_util_ContentMetadata_CONDITION_));
			return cb_setProductCondition_Lio_branch_referral_util_ContentMetadata_CONDITION_;
		}

		/// <summary>
		/// Wraps the incoming enum constant as a CONDITION peer without taking over the reference.
		/// </summary>
		static IntPtr n_SetProductCondition_Lio_branch_referral_util_ContentMetadata_CONDITION_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productCondition)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var productCondition = global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (native_productCondition, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProductCondition (productCondition));
		}

		/// <summary>
		/// Takes a constant such as ContentMetadata.CONDITION.New, obtained from the nested type's
		/// static properties or from ValueOf.
		/// </summary>
		[Register ("setProductCondition", "(Lio/branch/referral/util/ContentMetadata$CONDITION;)Lio/branch/referral/util/ContentMetadata;", "GetSetProductCondition_Lio_branch_referral_util_ContentMetadata_CONDITION_Handler")]
		public virtual unsafe ContentMetadata SetProductCondition (ContentMetadata.CONDITION productCondition)
		{
			const string __id = "setProductCondition.(Lio/branch/referral/util/ContentMetadata$CONDITION;)Lio/branch/referral/util/ContentMetadata;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((productCondition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) productCondition).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the constant's wrapper alive for the length of the call.
				global::System.GC.KeepAlive (productCondition);
			}
		}

		/// <summary>
		/// Cached callback delegate for setProductName.
		/// </summary>
		static Delegate cb_setProductName_Ljava_lang_String_;
		/// <summary>
		/// Connector for a managed override of SetProductName.
		/// </summary>
		static Delegate GetSetProductName_Ljava_lang_String_Handler ()
		{
			if (cb_setProductName_Ljava_lang_String_ == null)
				cb_setProductName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProductName_Ljava_lang_String_));
			return cb_setProductName_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string to a managed one and calls the possibly overridden method.
		/// </summary>
		static IntPtr n_SetProductName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productName)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var productName = JNIEnv.GetString (native_productName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProductName (productName));
		}

		/// <summary>
		/// Calls the Java setProductName, whereas the ProductName property writes the field
		/// directly.
		/// </summary>
		[Register ("setProductName", "(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;", "GetSetProductName_Ljava_lang_String_Handler")]
		public virtual unsafe ContentMetadata SetProductName (string productName)
		{
			const string __id = "setProductName.(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;";
			// Local reference for the name, deleted in finally.
			IntPtr native_productName = JNIEnv.NewString (productName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_productName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_productName);
			}
		}

		/// <summary>
		/// Cached callback delegate for setProductVariant.
		/// </summary>
		static Delegate cb_setProductVariant_Ljava_lang_String_;
		/// <summary>
		/// Connector for a managed override of SetProductVariant.
		/// </summary>
		static Delegate GetSetProductVariant_Ljava_lang_String_Handler ()
		{
			if (cb_setProductVariant_Ljava_lang_String_ == null)
				cb_setProductVariant_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetProductVariant_Ljava_lang_String_));
			return cb_setProductVariant_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and forwards it to the managed method.
		/// </summary>
		static IntPtr n_SetProductVariant_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_productVariant)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var productVariant = JNIEnv.GetString (native_productVariant, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProductVariant (productVariant));
		}

		/// <summary>
		/// Calls the Java setProductVariant and wraps the returned object.
		/// </summary>
		[Register ("setProductVariant", "(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;", "GetSetProductVariant_Ljava_lang_String_Handler")]
		public virtual unsafe ContentMetadata SetProductVariant (string productVariant)
		{
			const string __id = "setProductVariant.(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;";
			// Local reference for the variant string, released in finally.
			IntPtr native_productVariant = JNIEnv.NewString (productVariant);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_productVariant);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_productVariant);
			}
		}

		/// <summary>
		/// Cached callback delegate for setQuantity.
		/// </summary>
		static Delegate cb_setQuantity_Ljava_lang_Double_;
		/// <summary>
		/// Connector for a managed override of SetQuantity.
		/// </summary>
		static Delegate GetSetQuantity_Ljava_lang_Double_Handler ()
		{
			if (cb_setQuantity_Ljava_lang_Double_ == null)
				cb_setQuantity_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetQuantity_Ljava_lang_Double_));
			return cb_setQuantity_Ljava_lang_Double_;
		}

		/// <summary>
		/// Wraps the Double reference without taking it over.
		/// </summary>
		static IntPtr n_SetQuantity_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_quantity)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var quantity = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_quantity, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetQuantity (quantity));
		}

		/// <summary>
		/// Sends the quantity as a boxed Double, or Java null when quantity is null.
		/// </summary>
		[Register ("setQuantity", "(Ljava/lang/Double;)Lio/branch/referral/util/ContentMetadata;", "GetSetQuantity_Ljava_lang_Double_Handler")]
		public virtual unsafe ContentMetadata SetQuantity (global::Java.Lang.Double quantity)
		{
			const string __id = "setQuantity.(Ljava/lang/Double;)Lio/branch/referral/util/ContentMetadata;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((quantity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) quantity).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the quantity wrapper alive during the call.
				global::System.GC.KeepAlive (quantity);
			}
		}

		/// <summary>
		/// Cached callback delegate for the four-argument setRating. Each overload needs its own
		/// field because their Java signatures differ.
		/// </summary>
		static Delegate cb_setRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_;
		/// <summary>
		/// Connector for a managed override of the four-argument SetRating.
		/// </summary>
		static Delegate GetSetRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_Handler ()
		{
			if (cb_setRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_ == null)
				cb_setRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLL_L (n_SetRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_));
			return cb_setRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Converts three Doubles and one Integer, in Java parameter order, into wrappers without
		/// taking over their references.
		/// </summary>
		static IntPtr n_SetRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_rating, IntPtr native_averageRating, IntPtr native_maximumRating, IntPtr native_ratingCount)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var rating = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_rating, JniHandleOwnership.DoNotTransfer);
			var averageRating = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_averageRating, JniHandleOwnership.DoNotTransfer);
			var maximumRating = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_maximumRating, JniHandleOwnership.DoNotTransfer);
			var ratingCount = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_ratingCount, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRating (rating, averageRating, maximumRating, ratingCount));
		}

		/// <summary>
		/// Sends rating, average, maximum and count in that order. Three are Doubles and the last
		/// is an Integer, so passing a Double as the count does not compile.
		/// </summary>
		[Register ("setRating", "(Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Integer;)Lio/branch/referral/util/ContentMetadata;", "GetSetRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_Handler")]
		public virtual unsafe ContentMetadata SetRating (global::Java.Lang.Double rating, global::Java.Lang.Double averageRating, global::Java.Lang.Double maximumRating, global::Java.Lang.Integer ratingCount)
		{
			const string __id = "setRating.(Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Integer;)Lio/branch/referral/util/ContentMetadata;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each slot holds the argument's handle or zero, which Java receives as null, so
				// any subset of the four may be left unset.
				__args [0] = new JniArgumentValue ((rating == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rating).Handle);
				__args [1] = new JniArgumentValue ((averageRating == null) ? IntPtr.Zero : ((global::Java.Lang.Object) averageRating).Handle);
				__args [2] = new JniArgumentValue ((maximumRating == null) ? IntPtr.Zero : ((global::Java.Lang.Object) maximumRating).Handle);
				__args [3] = new JniArgumentValue ((ratingCount == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ratingCount).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All four wrappers are kept alive until the call returns.
				global::System.GC.KeepAlive (rating);
				global::System.GC.KeepAlive (averageRating);
				global::System.GC.KeepAlive (maximumRating);
				global::System.GC.KeepAlive (ratingCount);
			}
		}

		/// <summary>
		/// Cached callback delegate for the three-argument setRating overload.
		/// </summary>
		static Delegate cb_setRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_;
		/// <summary>
		/// Marking the handler and callback obsolete as well keeps their references to each other
		/// from raising warnings, because code inside an obsolete member may use other obsolete
		/// members without one.
		/// </summary>
		[Obsolete]
		static Delegate GetSetRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_Handler ()
		{
			if (cb_setRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_ == null)
				cb_setRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_SetRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_));
			return cb_setRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java arguments arrive as average, maximum and count, and are passed on in that order.
		/// </summary>
		[Obsolete]
		static IntPtr n_SetRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_averageRating, IntPtr native_maximumRating, IntPtr native_ratingCount)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var averageRating = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_averageRating, JniHandleOwnership.DoNotTransfer);
			var maximumRating = global::Java.Lang.Object.GetObject<global::Java.Lang.Double> (native_maximumRating, JniHandleOwnership.DoNotTransfer);
			var ratingCount = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_ratingCount, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRating (averageRating, maximumRating, ratingCount));
		}

		/// <summary>
		/// Obsolete three-argument form with no single rating value. Its Java signature differs
		/// from the four-argument one, so it maps to a separate Java method.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register ("setRating", "(Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Integer;)Lio/branch/referral/util/ContentMetadata;", "GetSetRating_Ljava_lang_Double_Ljava_lang_Double_Ljava_lang_Integer_Handler")]
		public virtual unsafe ContentMetadata SetRating (global::Java.Lang.Double averageRating, global::Java.Lang.Double maximumRating, global::Java.Lang.Integer ratingCount)
		{
			const string __id = "setRating.(Ljava/lang/Double;Ljava/lang/Double;Ljava/lang/Integer;)Lio/branch/referral/util/ContentMetadata;";
			try {
				// Three slots in Java order: average, maximum, count.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((averageRating == null) ? IntPtr.Zero : ((global::Java.Lang.Object) averageRating).Handle);
				__args [1] = new JniArgumentValue ((maximumRating == null) ? IntPtr.Zero : ((global::Java.Lang.Object) maximumRating).Handle);
				__args [2] = new JniArgumentValue ((ratingCount == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ratingCount).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (averageRating);
				global::System.GC.KeepAlive (maximumRating);
				global::System.GC.KeepAlive (ratingCount);
			}
		}

		/// <summary>
		/// Cached callback delegate for setSku.
		/// </summary>
		static Delegate cb_setSku_Ljava_lang_String_;
		/// <summary>
		/// Connector for a managed override of SetSku.
		/// </summary>
		static Delegate GetSetSku_Ljava_lang_String_Handler ()
		{
			if (cb_setSku_Ljava_lang_String_ == null)
				cb_setSku_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetSku_Ljava_lang_String_));
			return cb_setSku_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string and calls the possibly overridden SetSku.
		/// </summary>
		static IntPtr n_SetSku_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sku)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var sku = JNIEnv.GetString (native_sku, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSku (sku));
		}

		/// <summary>
		/// Calls the Java setSku and wraps the returned object, unlike the Sku property, which
		/// writes the field.
		/// </summary>
		[Register ("setSku", "(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;", "GetSetSku_Ljava_lang_String_Handler")]
		public virtual unsafe ContentMetadata SetSku (string sku)
		{
			const string __id = "setSku.(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata;";
			// Local reference for the identifier, deleted in finally.
			IntPtr native_sku = JNIEnv.NewString (sku);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sku);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<ContentMetadata> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_sku);
			}
		}

		/// <summary>
		/// Cached callback delegate for writeToParcel, which takes a Parcel and an int and returns
		/// nothing.
		/// </summary>
		static Delegate cb_writeToParcel_Landroid_os_Parcel_I;
		/// <summary>
		/// Connector for a managed override of WriteToParcel, using the void-returning marshal
		/// signature.
		/// </summary>
		static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_writeToParcel_Landroid_os_Parcel_I == null)
				cb_writeToParcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_WriteToParcel_Landroid_os_Parcel_I));
			return cb_writeToParcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Casts the raw int flags to ParcelableWriteFlags. A C# enum cast keeps the number as it
		/// is, so bits with no named member still reach the override.
		/// </summary>
		static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
		{
			var __this = global::Java.Lang.Object.GetObject<ContentMetadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var dest = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
			var flags = (global::Android.OS.ParcelableWriteFlags) native_flags;
			__this.WriteToParcel (dest, flags);
		}

		/// <summary>
		/// Writes the Java object's state into dest through the Java writeToParcel. flags is sent
		/// as its int value, and a null dest is passed as Java null.
		/// </summary>
		[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe void WriteToParcel (global::Android.OS.Parcel dest, [GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
		{
			const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
				__args [1] = new JniArgumentValue ((int) flags);
				// Void call, so there is no result to wrap and no reference to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Parcel wrapper alive until Java has finished writing into it.
				global::System.GC.KeepAlive (dest);
			}
		}

		/// <summary>
		/// Wraps a Java enum of item conditions. Its constructor is internal, so managed code
		/// cannot create new constants and gets them from the static properties, ValueOf, GetValue
		/// or Values.
		/// </summary>
		[Register ("io/branch/referral/util/ContentMetadata$CONDITION", DoNotGenerateAcw = true)]
		public sealed class CONDITION : global::Java.Lang.Enum {

			/// <summary>
			/// Each constant property reads the enum's static field on every access and wraps the
			/// result. No managed copy is cached here.
			/// </summary>
			[Register ("EXCELLENT")]
			public static ContentMetadata.CONDITION Excellent {
				get {
					const string __id = "EXCELLENT.Lio/branch/referral/util/ContentMetadata$CONDITION;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Constant read through the static field named in its Register attribute.
			/// </summary>
			[Register ("FAIR")]
			public static ContentMetadata.CONDITION Fair {
				get {
					const string __id = "FAIR.Lio/branch/referral/util/ContentMetadata$CONDITION;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Constant for good condition, read on demand like the others.
			/// </summary>
			[Register ("GOOD")]
			public static ContentMetadata.CONDITION Good {
				get {
					const string __id = "GOOD.Lio/branch/referral/util/ContentMetadata$CONDITION;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Named New with a capital N, which C# allows because only lowercase new is a keyword.
			/// </summary>
			[Register ("NEW")]
			public static ContentMetadata.CONDITION New {
				get {
					const string __id = "NEW.Lio/branch/referral/util/ContentMetadata$CONDITION;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Constant for conditions outside the named ones.
			/// </summary>
			[Register ("OTHER")]
			public static ContentMetadata.CONDITION Other {
				get {
					const string __id = "OTHER.Lio/branch/referral/util/ContentMetadata$CONDITION;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Constant read from the enum class's static field each time it is used.
			/// </summary>
			[Register ("POOR")]
			public static ContentMetadata.CONDITION Poor {
				get {
					const string __id = "POOR.Lio/branch/referral/util/ContentMetadata$CONDITION;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Constant for refurbished items.
			/// </summary>
			[Register ("REFURBISHED")]
			public static ContentMetadata.CONDITION Refurbished {
				get {
					const string __id = "REFURBISHED.Lio/branch/referral/util/ContentMetadata$CONDITION;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Last constant exposed here, fetched through the same static-field path.
			/// </summary>
			[Register ("USED")]
			public static ContentMetadata.CONDITION Used {
				get {
					const string __id = "USED.Lio/branch/referral/util/ContentMetadata$CONDITION;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Hides the outer class's _members inside CONDITION, so the static field and method
			/// lookups in this nested type target the enum's own Java class, not ContentMetadata.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/util/ContentMetadata$CONDITION", typeof (CONDITION));

			/// <summary>
			/// Handle of the enum's Java class, resolved through this nested type's own member
			/// table.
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
			/// Used only by the runtime to wrap constants Java already holds.
			/// </summary>
			internal CONDITION (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Calls the Java static getValue with a name and wraps the constant it returns. The
			/// matching rules belong to that Java method and are separate from ValueOf.
			/// </summary>
			[Register ("getValue", "(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata$CONDITION;", "")]
			public static unsafe ContentMetadata.CONDITION GetValue (string name)
			{
				const string __id = "getValue.(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata$CONDITION;";
				// Local reference for the name string, released in finally.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Standard Java enum valueOf. The name must match a constant exactly, such as "USED".
			/// An unknown name throws IllegalArgumentException and null throws
			/// NullPointerException, and both reach managed code as Java exceptions.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata$CONDITION;", "")]
			public static unsafe ContentMetadata.CONDITION ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lio/branch/referral/util/ContentMetadata$CONDITION;";
				// Local reference for the lookup name, deleted in finally whether or not Java
				// throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<ContentMetadata.CONDITION> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Standard Java enum values(): a new array of all constants in declaration order,
			/// turned into a managed CONDITION array.
			/// </summary>
			[Register ("values", "()[Lio/branch/referral/util/ContentMetadata$CONDITION;", "")]
			public static unsafe ContentMetadata.CONDITION[] Values ()
			{
				const string __id = "values.()[Lio/branch/referral/util/ContentMetadata$CONDITION;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray wraps each element and takes over the array's local reference, so
				// nothing is left to release.
				return (ContentMetadata.CONDITION[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (ContentMetadata.CONDITION));
			}
		}
	}
}
