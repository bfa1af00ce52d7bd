/*
 * Maps named Unity assets to typed handles. Each class holds a fixed read-only list of resource
 * entries, and each static property casts one fixed index of that list to its declared handle
 * type. The outer class covers top-level assets, and each nested class covers one folder, whose
 * entries carry the folder name as a path prefix. The outer GetContentsRecursive collects its own
 * list and then each folder's recursive list, builds the result once and caches it for later
 * calls. The typed query and unload methods each pass one of these two lists to TypeSafeUtil, so
 * the assets they reach depend on which list they start from.
 */
using System.Collections.Generic;
using TypeSafe;
using UnityEngine;

/// <summary>
/// The private constructor below prevents instances, so the members are reached through the class
/// name, e.g. SRResources.logo.
/// </summary>
public sealed class SRResources {

  const string _tsInternal = "1.2.1-Unity4";

  /// <summary>
  /// Order is the contract here: each asset's property casts the entry at a fixed index, so
  /// inserting, removing or reordering an entry shifts every later index. If the shift brings in an
  /// entry of another type, the cast throws InvalidCastException; moving a Texture2D into slot 1,
  /// for example, breaks read_scene_data's cast to Resource&lt;TextAsset&gt;. If the shift brings
  /// in an entry of the same type, the property returns the wrong asset with no error. The 47
  /// entries occupy indices 0 to 46, and the ReadOnlyCollection wrapper makes writes through IList
  /// throw NotSupportedException.
  /// </summary>
  static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
    new PrefabResource( "changer", "changer" ),
    new Resource<TextAsset>( "read_scene_data", "read_scene_data" ),
    new PrefabResource( "FadeCanvas", "FadeCanvas" ),
    new Resource<Material>( "CurvyDefaultMaterial", "CurvyDefaultMaterial" ),
    new PrefabResource( "SettingPanel", "SettingPanel" ),
    new Resource<Texture2D>( "uvgrid0", "uvgrid0" ),
    new Resource<Texture2D>( "hightlightBox", "hightlightBox" ),
    new Resource<Texture2D>( "uvgrid2", "uvgrid2" ),
    new Resource<PhysicMaterial>( "CurvyDefaultPhysicMaterial", "CurvyDefaultPhysicMaterial" ),
    new PrefabResource( "ExitGame", "ExitGame" ),
    new Resource<Font>( "Reckoner", "Reckoner" ),
    new Resource<Texture2D>( "logo", "logo" ),
    new Resource<TextAsset>( "amazon.sdktester.json", "amazon.sdktester.json" ),
    new Resource<Texture2D>( "circle", "circle" ),
    new PrefabResource( "Unibill", "Unibill" ),
    new Resource<TextAsset>( "playmaker_readtest_data", "playmaker_readtest_data" ),
    new Resource<WidgetDatabase>( "WidgetDatabase", "WidgetDatabase" ),
    new Resource<Material>( "CurvyUVGrid", "CurvyUVGrid" ),
    new Resource<Texture2D>( "uvgrid1", "uvgrid1" ),
    new Resource<Texture2D>( "basicLogo", "basicLogo" ),
    new Resource<TextAsset>( "set_data_scene", "set_data_scene" ),
    new Resource<DG.Tweening.Core.DOTweenSettings>( "DOTweenSettings", "DOTweenSettings" ),
    new PrefabResource( "WelbeVel_ownha", "WelbeVel_ownha" ),
    new Resource<TextAsset>( "2dlist_scene_data", "2dlist_scene_data" ),
    new Resource<TextAsset>( "unibillStrings.json", "unibillStrings.json" ),
    new Resource<Texture2D>( "customBox", "customBox" ),
    new Resource<TextAsset>( "gde_data", "gde_data" ),
    new PrefabResource( "WelbeVel_ha", "WelbeVel_ha" ),
    new PrefabResource( "vg_ownpagead", "vg_ownpagead" ),
    new PrefabResource( "DailyBonusCanvas", "DailyBonusCanvas" ),
    new Resource<GUISkin>( "skin", "skin" ),
    new PrefabResource( "MessageBox", "MessageBox" ),
    new Resource<TextAsset>( "playmaker_set_data", "playmaker_set_data" ),
    new Resource<Texture2D>( "uvcross_default", "uvcross_default" ),
    new PrefabResource( "Dialog", "Dialog" ),
    new Resource<TextAsset>( "unibillInventory.json", "unibillInventory.json" ),
    new Resource<Texture2D>( "uvgrid", "uvgrid" ),
    new PrefabResource( "Handlers", "Handlers" ),
    new Resource<Texture2D>( "square", "square" ),
    new PrefabResource( "TrimcoSDK", "TrimcoSDK" ),
    new PrefabResource( "TopPanel", "TopPanel" ),
    new PrefabResource( "ShopPanel", "ShopPanel" ),
    new PrefabResource( "MobileScreenshotManager", "MobileScreenshotManager" ),
    new Resource<Material>( "CurvyUVGridDark", "CurvyUVGridDark" ),
    new Resource<Texture2D>( "LITE_features", "LITE_features" ),
    new Resource<Font>( "BebasKai-Regular", "BebasKai-Regular" ),
    new Resource<Material>( "CurvyDefaultMaterialCross", "CurvyDefaultMaterialCross" )
  });
  
  /// <summary>
  /// Index 0 must match the position of the "changer" entry above. Every property in this block
  /// follows the same rule, and its cast type must match the type the entry was constructed as.
  /// </summary>
  public static PrefabResource changer { get { return (PrefabResource)__ts_internal_resources[ 0 ]; } }
  public static Resource<TextAsset> read_scene_data { get { return (Resource<TextAsset>)__ts_internal_resources[ 1 ]; } }
  public static PrefabResource FadeCanvas { get { return (PrefabResource)__ts_internal_resources[ 2 ]; } }
  public static Resource<Material> CurvyDefaultMaterial { get { return (Resource<Material>)__ts_internal_resources[ 3 ]; } }
  public static PrefabResource SettingPanel { get { return (PrefabResource)__ts_internal_resources[ 4 ]; } }
  public static Resource<Texture2D> uvgrid0 { get { return (Resource<Texture2D>)__ts_internal_resources[ 5 ]; } }
  public static Resource<Texture2D> hightlightBox { get { return (Resource<Texture2D>)__ts_internal_resources[ 6 ]; } }
  public static Resource<Texture2D> uvgrid2 { get { return (Resource<Texture2D>)__ts_internal_resources[ 7 ]; } }
  public static Resource<PhysicMaterial> CurvyDefaultPhysicMaterial { get { return (Resource<PhysicMaterial>)__ts_internal_resources[ 8 ]; } }
  public static PrefabResource ExitGame { get { return (PrefabResource)__ts_internal_resources[ 9 ]; } }
  public static Resource<Font> Reckoner { get { return (Resource<Font>)__ts_internal_resources[ 10 ]; } }
  public static Resource<Texture2D> logo { get { return (Resource<Texture2D>)__ts_internal_resources[ 11 ]; } }
  public static Resource<TextAsset> amazonsdktesterjson { get { return (Resource<TextAsset>)__ts_internal_resources[ 12 ]; } }
  public static Resource<Texture2D> circle { get { return (Resource<Texture2D>)__ts_internal_resources[ 13 ]; } }
  public static PrefabResource Unibill { get { return (PrefabResource)__ts_internal_resources[ 14 ]; } }
  public static Resource<TextAsset> playmaker_readtest_data { get { return (Resource<TextAsset>)__ts_internal_resources[ 15 ]; } }
  public static Resource<WidgetDatabase> WidgetDatabase { get { return (Resource<WidgetDatabase>)__ts_internal_resources[ 16 ]; } }
  public static Resource<Material> CurvyUVGrid { get { return (Resource<Material>)__ts_internal_resources[ 17 ]; } }
  public static Resource<Texture2D> uvgrid1 { get { return (Resource<Texture2D>)__ts_internal_resources[ 18 ]; } }
  public static Resource<Texture2D> basicLogo { get { return (Resource<Texture2D>)__ts_internal_resources[ 19 ]; } }
  public static Resource<TextAsset> set_data_scene { get { return (Resource<TextAsset>)__ts_internal_resources[ 20 ]; } }
  public static Resource<DG.Tweening.Core.DOTweenSettings> DOTweenSettings { get { return (Resource<DG.Tweening.Core.DOTweenSettings>)__ts_internal_resources[ 21 ]; } }
  public static PrefabResource WelbeVel_ownha { get { return (PrefabResource)__ts_internal_resources[ 22 ]; } }
  /// <summary>
  /// The leading underscore is there because a C# identifier cannot start with a digit; the entry
  /// itself keeps the name "2dlist_scene_data".
  /// </summary>
  public static Resource<TextAsset> _2dlist_scene_data { get { return (Resource<TextAsset>)__ts_internal_resources[ 23 ]; } }
  public static Resource<TextAsset> unibillStringsjson { get { return (Resource<TextAsset>)__ts_internal_resources[ 24 ]; } }
  public static Resource<Texture2D> customBox { get { return (Resource<Texture2D>)__ts_internal_resources[ 25 ]; } }
  public static Resource<TextAsset> gde_data { get { return (Resource<TextAsset>)__ts_internal_resources[ 26 ]; } }
  public static PrefabResource WelbeVel_ha { get { return (PrefabResource)__ts_internal_resources[ 27 ]; } }
  public static PrefabResource vg_ownpagead { get { return (PrefabResource)__ts_internal_resources[ 28 ]; } }
  public static PrefabResource DailyBonusCanvas { get { return (PrefabResource)__ts_internal_resources[ 29 ]; } }
  public static Resource<GUISkin> skin { get { return (Resource<GUISkin>)__ts_internal_resources[ 30 ]; } }
  public static PrefabResource MessageBox { get { return (PrefabResource)__ts_internal_resources[ 31 ]; } }
  public static Resource<TextAsset> playmaker_set_data { get { return (Resource<TextAsset>)__ts_internal_resources[ 32 ]; } }
  public static Resource<Texture2D> uvcross_default { get { return (Resource<Texture2D>)__ts_internal_resources[ 33 ]; } }
  public static PrefabResource Dialog { get { return (PrefabResource)__ts_internal_resources[ 34 ]; } }
  public static Resource<TextAsset> unibillInventoryjson { get { return (Resource<TextAsset>)__ts_internal_resources[ 35 ]; } }
  public static Resource<Texture2D> uvgrid { get { return (Resource<Texture2D>)__ts_internal_resources[ 36 ]; } }
  public static PrefabResource Handlers { get { return (PrefabResource)__ts_internal_resources[ 37 ]; } }
  public static Resource<Texture2D> square { get { return (Resource<Texture2D>)__ts_internal_resources[ 38 ]; } }
  public static PrefabResource TrimcoSDK { get { return (PrefabResource)__ts_internal_resources[ 39 ]; } }
  public static PrefabResource TopPanel { get { return (PrefabResource)__ts_internal_resources[ 40 ]; } }
  public static PrefabResource ShopPanel { get { return (PrefabResource)__ts_internal_resources[ 41 ]; } }
  public static PrefabResource MobileScreenshotManager { get { return (PrefabResource)__ts_internal_resources[ 42 ]; } }
  public static Resource<Material> CurvyUVGridDark { get { return (Resource<Material>)__ts_internal_resources[ 43 ]; } }
  public static Resource<Texture2D> LITE_features { get { return (Resource<Texture2D>)__ts_internal_resources[ 44 ]; } }
  /// <summary>
  /// A hyphen cannot appear in an identifier, so the property is BebasKaiRegular while its entry
  /// keeps the name "BebasKai-Regular".
  /// </summary>
  public static Resource<Font> BebasKaiRegular { get { return (Resource<Font>)__ts_internal_resources[ 45 ]; } }
  /// <summary>
  /// Index 46 is the last slot. An entry appended to the list would take index 47 and needs its own
  /// property here.
  /// </summary>
  public static Resource<Material> CurvyDefaultMaterialCross { get { return (Resource<Material>)__ts_internal_resources[ 46 ]; } }

  /// <summary>
  /// No code outside the class can create an instance, so only the static members are usable.
  /// </summary>
  private SRResources() {}

  /// <summary>
  /// Returns the shared read-only list itself, so every caller sees the same 47 entries in
  /// declaration order and cannot change them.
  /// </summary>
  public static IList<IResource> GetContents() {
    return __ts_internal_resources;
  }

  /// <summary>
  /// Stays null until the first GetContentsRecursive call fills it, then holds that list for every
  /// later call.
  /// </summary>
  static IList<IResource> __ts_internal_recursiveLookupCache;
  /// <summary>
  /// The first call builds one flat list: this class's 47 entries, then each folder's recursive
  /// list in the order of the AddRange calls below. That makes 74 entries (47 + 18 + 2 + 1 + 1 + 1
  /// + 2 + 1 + 1). Later calls return that same List object, which is mutable, so anything a caller
  /// adds or removes stays in the cache and is seen by every later caller.
  /// </summary>
  public static IList<IResource> GetContentsRecursive() {
    if( __ts_internal_recursiveLookupCache != null ) return __ts_internal_recursiveLookupCache;

    var toReturn = new List<IResource>();
  
    // Top-level entries come first, so for any i below 47, index i here holds the same entry as
    // index i of GetContents.
    toReturn.AddRange( GetContents() );
    
    // A folder class is included only if it has an AddRange line here; a folder class without one
    // is left out of the recursive results and of UnloadAllRecursive. Each call also fills that
    // folder's own cache.
    toReturn.AddRange( Selection_Demo.GetContentsRecursive() );
    toReturn.AddRange( UIPrefab.GetContentsRecursive() );
    // Chinese, Spanish and German each hold an entry named "hello", so the combined list has three
    // entries with the same name that differ only by path.
    toReturn.AddRange( Chinese.GetContentsRecursive() );
    toReturn.AddRange( Spanish.GetContentsRecursive() );
    toReturn.AddRange( Singleton.GetContentsRecursive() );
    toReturn.AddRange( Multiple_Cell_Type_Demo.GetContentsRecursive() );
    toReturn.AddRange( German.GetContentsRecursive() );
    toReturn.AddRange( Materials.GetContentsRecursive() );

    // The cache is set only after every folder has been added, so an exception partway leaves it
    // null and the next call rebuilds from the start.
    __ts_internal_recursiveLookupCache = toReturn;
    return __ts_internal_recursiveLookupCache;
  }

  /// <summary>
  /// With no using System in scope, Object resolves to UnityEngine.Object, so TResource must be a
  /// Unity asset type such as Texture2D. The result is typed List&lt;Resource&lt;TResource&gt;&gt;,
  /// so it can hold only those of the 47 top-level entries that are Resource&lt;TResource&gt;.
  /// </summary>
  public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
  }

  /// <summary>
  /// Same typed selection, but over the 74-entry recursive list, and it builds the cache first if
  /// no earlier call has. For AudioClip, the three folder "hello" clips are in the list it
  /// searches, while the non-recursive version's list holds no AudioClip entries at all.
  /// </summary>
  public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
    return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
  }
  
  /// <summary>
  /// Covers only the 47 top-level entries; entries of folder classes such as Selection_Demo are not
  /// passed to TypeSafeUtil.UnloadAll here.
  /// </summary>
  public static void UnloadAll() {
    TypeSafeUtil.UnloadAll( GetContents() );
  }

  /// <summary>
  /// Passes the full recursive list, so it reaches the folder entries too, and builds the cache
  /// first if it is still null.
  /// </summary>
  void UnloadAllRecursive() {
    TypeSafeUtil.UnloadAll( GetContentsRecursive() );
  }

////// Folders //////

  public sealed class Selection_Demo {

    /// <summary>
    /// Holds 18 Texture2D entries at indices 0 to 17, and every path starts with the folder prefix.
    /// As in the outer list, each property below depends on its entry's position.
    /// </summary>
    static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
      new Resource<Texture2D>( "shield_v", "Selection Demo/shield_v" ),
      new Resource<Texture2D>( "sword_h", "Selection Demo/sword_h" ),
      new Resource<Texture2D>( "sword_v", "Selection Demo/sword_v" ),
      new Resource<Texture2D>( "amulet_v", "Selection Demo/amulet_v" ),
      new Resource<Texture2D>( "boots_h", "Selection Demo/boots_h" ),
      new Resource<Texture2D>( "boots_v", "Selection Demo/boots_v" ),
      new Resource<Texture2D>( "crossbow_v", "Selection Demo/crossbow_v" ),
      new Resource<Texture2D>( "bracers_h", "Selection Demo/bracers_h" ),
      new Resource<Texture2D>( "shield_h", "Selection Demo/shield_h" ),
      new Resource<Texture2D>( "knapsack_v", "Selection Demo/knapsack_v" ),
      new Resource<Texture2D>( "helmet_v", "Selection Demo/helmet_v" ),
      new Resource<Texture2D>( "fireRing_v", "Selection Demo/fireRing_v" ),
      new Resource<Texture2D>( "amulet_h", "Selection Demo/amulet_h" ),
      new Resource<Texture2D>( "bracers_v", "Selection Demo/bracers_v" ),
      new Resource<Texture2D>( "crossbow_h", "Selection Demo/crossbow_h" ),
      new Resource<Texture2D>( "fireRing_h", "Selection Demo/fireRing_h" ),
      new Resource<Texture2D>( "knapsack_h", "Selection Demo/knapsack_h" ),
      new Resource<Texture2D>( "helmet_h", "Selection Demo/helmet_h" )
    });
    
    /// <summary>
    /// All 18 properties cast to Resource&lt;Texture2D&gt;, so reordering this list swaps which
    /// image a property returns instead of throwing.
    /// </summary>
    public static Resource<Texture2D> shield_v { get { return (Resource<Texture2D>)__ts_internal_resources[ 0 ]; } }
    public static Resource<Texture2D> sword_h { get { return (Resource<Texture2D>)__ts_internal_resources[ 1 ]; } }
    public static Resource<Texture2D> sword_v { get { return (Resource<Texture2D>)__ts_internal_resources[ 2 ]; } }
    public static Resource<Texture2D> amulet_v { get { return (Resource<Texture2D>)__ts_internal_resources[ 3 ]; } }
    public static Resource<Texture2D> boots_h { get { return (Resource<Texture2D>)__ts_internal_resources[ 4 ]; } }
    public static Resource<Texture2D> boots_v { get { return (Resource<Texture2D>)__ts_internal_resources[ 5 ]; } }
    public static Resource<Texture2D> crossbow_v { get { return (Resource<Texture2D>)__ts_internal_resources[ 6 ]; } }
    public static Resource<Texture2D> bracers_h { get { return (Resource<Texture2D>)__ts_internal_resources[ 7 ]; } }
    public static Resource<Texture2D> shield_h { get { return (Resource<Texture2D>)__ts_internal_resources[ 8 ]; } }
    public static Resource<Texture2D> knapsack_v { get { return (Resource<Texture2D>)__ts_internal_resources[ 9 ]; } }
    public static Resource<Texture2D> helmet_v { get { return (Resource<Texture2D>)__ts_internal_resources[ 10 ]; } }
    public static Resource<Texture2D> fireRing_v { get { return (Resource<Texture2D>)__ts_internal_resources[ 11 ]; } }
    public static Resource<Texture2D> amulet_h { get { return (Resource<Texture2D>)__ts_internal_resources[ 12 ]; } }
    public static Resource<Texture2D> bracers_v { get { return (Resource<Texture2D>)__ts_internal_resources[ 13 ]; } }
    public static Resource<Texture2D> crossbow_h { get { return (Resource<Texture2D>)__ts_internal_resources[ 14 ]; } }
    public static Resource<Texture2D> fireRing_h { get { return (Resource<Texture2D>)__ts_internal_resources[ 15 ]; } }
    public static Resource<Texture2D> knapsack_h { get { return (Resource<Texture2D>)__ts_internal_resources[ 16 ]; } }
    public static Resource<Texture2D> helmet_h { get { return (Resource<Texture2D>)__ts_internal_resources[ 17 ]; } }

    private Selection_Demo() {}

    /// <summary>
    /// Returns the shared read-only list of this folder's 18 entries; the outer
    /// GetContentsRecursive copies these same entries in after the top-level ones.
    /// </summary>
    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    static IList<IResource> __ts_internal_recursiveLookupCache;
    /// <summary>
    /// With no subfolders, the recursive list is a mutable copy of this folder's 18 entries in the
    /// same order. It is built once, and later calls return that same List object.
    /// </summary>
    public static IList<IResource> GetContentsRecursive() {
      if( __ts_internal_recursiveLookupCache != null ) return __ts_internal_recursiveLookupCache;

      var toReturn = new List<IResource>();
      toReturn.AddRange( GetContents() );
      __ts_internal_recursiveLookupCache = toReturn;
      return __ts_internal_recursiveLookupCache;
    }

    /// <summary>
    /// Every entry here is a Texture2D, so for any other TResource this list contains no
    /// Resource&lt;TResource&gt; entries.
    /// </summary>
    public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
    }
  
    /// <summary>
    /// Unloads this folder's entries only; the outer UnloadAll does not reach them.
    /// </summary>
    public static void UnloadAll() {
      TypeSafeUtil.UnloadAll( GetContents() );
    }

    void UnloadAllRecursive() {
      TypeSafeUtil.UnloadAll( GetContentsRecursive() );
    }
  }

  /// <summary>
  /// Holds two prefab entries from the "UIPrefab" folder, at indices 0 and 1.
  /// </summary>
  public sealed class UIPrefab {

    static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
      new PrefabResource( "MachineTexturePanel", "UIPrefab/MachineTexturePanel" ),
      new PrefabResource( "NewsPanel", "UIPrefab/NewsPanel" )
    });
    
    /// <summary>
    /// Both properties cast to PrefabResource, so swapping the two entries would swap which panel
    /// each one returns without any error.
    /// </summary>
    public static PrefabResource MachineTexturePanel { get { return (PrefabResource)__ts_internal_resources[ 0 ]; } }
    public static PrefabResource NewsPanel { get { return (PrefabResource)__ts_internal_resources[ 1 ]; } }

    private UIPrefab() {}

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    static IList<IResource> __ts_internal_recursiveLookupCache;
    /// <summary>
    /// Builds its cache from the two entries on the first call. In the outer recursive list they
    /// follow the 18 Selection_Demo entries, at indices 65 and 66.
    /// </summary>
    public static IList<IResource> GetContentsRecursive() {
      if( __ts_internal_recursiveLookupCache != null ) return __ts_internal_recursiveLookupCache;

      var toReturn = new List<IResource>();
      toReturn.AddRange( GetContents() );
      __ts_internal_recursiveLookupCache = toReturn;
      return __ts_internal_recursiveLookupCache;
    }

    /// <summary>
    /// TResource is bound to UnityEngine.Object as in the outer class; the list it filters holds
    /// only the two PrefabResource entries.
    /// </summary>
    public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
    }
  
    public static void UnloadAll() {
      TypeSafeUtil.UnloadAll( GetContents() );
    }

    void UnloadAllRecursive() {
      TypeSafeUtil.UnloadAll( GetContentsRecursive() );
    }
  }

  /// <summary>
  /// Holds one AudioClip entry, "Chinese/hello"; Spanish and German below have the same shape with
  /// their own path prefixes.
  /// </summary>
  public sealed class Chinese {

    static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
      new Resource<AudioClip>( "hello", "Chinese/hello" )
    });
    
    /// <summary>
    /// Index 0 is the only valid slot in this one-entry list; reading index 1 would throw
    /// ArgumentOutOfRangeException from the ReadOnlyCollection indexer.
    /// </summary>
    public static Resource<AudioClip> hello { get { return (Resource<AudioClip>)__ts_internal_resources[ 0 ]; } }

    private Chinese() {}

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    static IList<IResource> __ts_internal_recursiveLookupCache;
    /// <summary>
    /// The recursive list here is a one-element copy. In the outer list this entry follows
    /// UIPrefab's two, at index 67.
    /// </summary>
    public static IList<IResource> GetContentsRecursive() {
      if( __ts_internal_recursiveLookupCache != null ) return __ts_internal_recursiveLookupCache;

      var toReturn = new List<IResource>();
      toReturn.AddRange( GetContents() );
      __ts_internal_recursiveLookupCache = toReturn;
      return __ts_internal_recursiveLookupCache;
    }

    /// <summary>
    /// With AudioClip, the list it searches holds the single hello clip; with any other type, no
    /// entry here is a Resource&lt;TResource&gt;.
    /// </summary>
    public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
    }
  
    public static void UnloadAll() {
      TypeSafeUtil.UnloadAll( GetContents() );
    }

    void UnloadAllRecursive() {
      TypeSafeUtil.UnloadAll( GetContentsRecursive() );
    }
  }

  /// <summary>
  /// Same shape as Chinese; its only entry's path is "Spanish/hello", so the name alone does not
  /// tell the two entries apart.
  /// </summary>
  public sealed class Spanish {

    static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
      new Resource<AudioClip>( "hello", "Spanish/hello" )
    });
    
    /// <summary>
    /// In the outer recursive list this entry sits at index 68.
    /// </summary>
    public static Resource<AudioClip> hello { get { return (Resource<AudioClip>)__ts_internal_resources[ 0 ]; } }

    private Spanish() {}

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    static IList<IResource> __ts_internal_recursiveLookupCache;
    public static IList<IResource> GetContentsRecursive() {
      if( __ts_internal_recursiveLookupCache != null ) return __ts_internal_recursiveLookupCache;

      var toReturn = new List<IResource>();
      toReturn.AddRange( GetContents() );
      __ts_internal_recursiveLookupCache = toReturn;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
    }
  
    public static void UnloadAll() {
      TypeSafeUtil.UnloadAll( GetContents() );
    }

    void UnloadAllRecursive() {
      TypeSafeUtil.UnloadAll( GetContentsRecursive() );
    }
  }

  /// <summary>
  /// Holds one prefab entry from the "Singleton" folder; it sits at index 69 of the outer recursive
  /// list.
  /// </summary>
  public sealed class Singleton {

    static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
      new PrefabResource( "RatemeHandler", "Singleton/RatemeHandler" )
    });
    
    public static PrefabResource RatemeHandler { get { return (PrefabResource)__ts_internal_resources[ 0 ]; } }

    private Singleton() {}

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    static IList<IResource> __ts_internal_recursiveLookupCache;
    public static IList<IResource> GetContentsRecursive() {
      if( __ts_internal_recursiveLookupCache != null ) return __ts_internal_recursiveLookupCache;

      var toReturn = new List<IResource>();
      toReturn.AddRange( GetContents() );
      __ts_internal_recursiveLookupCache = toReturn;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
    }
  
    /// <summary>
    /// Reaches only the RatemeHandler entry, since it is the only entry in this list.
    /// </summary>
    public static void UnloadAll() {
      TypeSafeUtil.UnloadAll( GetContents() );
    }

    void UnloadAllRecursive() {
      TypeSafeUtil.UnloadAll( GetContentsRecursive() );
    }
  }

  /// <summary>
  /// The class name turns the folder's spaces into underscores, while the paths keep "Multiple Cell
  /// Type Demo/". Its two Texture2D entries take indices 70 and 71 of the outer recursive list.
  /// </summary>
  public sealed class Multiple_Cell_Type_Demo {

    static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
      new Resource<Texture2D>( "avatar_male", "Multiple Cell Type Demo/avatar_male" ),
      new Resource<Texture2D>( "avatar_female", "Multiple Cell Type Demo/avatar_female" )
    });
    
    /// <summary>
    /// Both properties are Resource&lt;Texture2D&gt;, so reordering the two entries swaps the
    /// avatars without any cast failure.
    /// </summary>
    public static Resource<Texture2D> avatar_male { get { return (Resource<Texture2D>)__ts_internal_resources[ 0 ]; } }
    public static Resource<Texture2D> avatar_female { get { return (Resource<Texture2D>)__ts_internal_resources[ 1 ]; } }

    private Multiple_Cell_Type_Demo() {}

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    static IList<IResource> __ts_internal_recursiveLookupCache;
    public static IList<IResource> GetContentsRecursive() {
      if( __ts_internal_recursiveLookupCache != null ) return __ts_internal_recursiveLookupCache;

      var toReturn = new List<IResource>();
      toReturn.AddRange( GetContents() );
      __ts_internal_recursiveLookupCache = toReturn;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
    }
  
    public static void UnloadAll() {
      TypeSafeUtil.UnloadAll( GetContents() );
    }

    void UnloadAllRecursive() {
      TypeSafeUtil.UnloadAll( GetContentsRecursive() );
    }
  }

  /// <summary>
  /// The third one-clip folder; its "hello" entry lands at index 72 of the outer recursive list,
  /// after the Multiple_Cell_Type_Demo avatars.
  /// </summary>
  public sealed class German {

    static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
      new Resource<AudioClip>( "hello", "German/hello" )
    });
    
    public static Resource<AudioClip> hello { get { return (Resource<AudioClip>)__ts_internal_resources[ 0 ]; } }

    private German() {}

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    static IList<IResource> __ts_internal_recursiveLookupCache;
    public static IList<IResource> GetContentsRecursive() {
      if( __ts_internal_recursiveLookupCache != null ) return __ts_internal_recursiveLookupCache;

      var toReturn = new List<IResource>();
      toReturn.AddRange( GetContents() );
      __ts_internal_recursiveLookupCache = toReturn;
      return __ts_internal_recursiveLookupCache;
    }

    public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
    }
  
    public static void UnloadAll() {
      TypeSafeUtil.UnloadAll( GetContents() );
    }

    void UnloadAllRecursive() {
      TypeSafeUtil.UnloadAll( GetContentsRecursive() );
    }
  }

  /// <summary>
  /// Holds a single Material entry. This is the last folder the outer GetContentsRecursive adds, so
  /// its entry ends that list at index 73.
  /// </summary>
  public sealed class Materials {

    static IList<IResource> __ts_internal_resources = new System.Collections.ObjectModel.ReadOnlyCollection<IResource>(new IResource[] {
      new Resource<Material>( "comparacao_LITE", "Materials/comparacao_LITE" )
    });
    
    /// <summary>
    /// Casts to Resource&lt;Material&gt;, matching the type of the only entry at index 0.
    /// </summary>
    public static Resource<Material> comparacao_LITE { get { return (Resource<Material>)__ts_internal_resources[ 0 ]; } }

    private Materials() {}

    public static IList<IResource> GetContents() {
      return __ts_internal_resources;
    }

    static IList<IResource> __ts_internal_recursiveLookupCache;
    public static IList<IResource> GetContentsRecursive() {
      if( __ts_internal_recursiveLookupCache != null ) return __ts_internal_recursiveLookupCache;

      var toReturn = new List<IResource>();
      toReturn.AddRange( GetContents() );
      __ts_internal_recursiveLookupCache = toReturn;
      return __ts_internal_recursiveLookupCache;
    }

    /// <summary>
    /// A request for Material finds only this folder's one entry; the top-level Material entries
    /// are not in this list.
    /// </summary>
    public static List<Resource<TResource>> GetContents<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContents() );
    }

    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : Object {
      return TypeSafeUtil.GetResourcesOfType<TResource>( GetContentsRecursive() );
    }
  
    /// <summary>
    /// Affects only this folder's material; the outer UnloadAll leaves it out.
    /// </summary>
    public static void UnloadAll() {
      TypeSafeUtil.UnloadAll( GetContents() );
    }

    /// <summary>
    /// Passes the same entries as UnloadAll, since the folder has no subfolders, but reads them
    /// through the cached copy.
    /// </summary>
    void UnloadAllRecursive() {
      TypeSafeUtil.UnloadAll( GetContentsRecursive() );
    }
  }
}
