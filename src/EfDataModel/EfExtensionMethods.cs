namespace CALBEREL.Atlas.EfDataModel
{
   using System;
   using System.Collections.Generic;
   using System.Data.Entity;
   using System.Data.Entity.Infrastructure;
   using System.Data.SqlClient;
   using System.Linq;
   using System.Linq.Expressions;
   using System.Text.RegularExpressions;

   /// <summary>
   /// EfDBSet Extension Methods
   /// </summary>
   public static class EfExtensionMethods
   {
      private static readonly Regex regexSplit;

      static EfExtensionMethods ()
      {
         // The compiled pattern is built once and shared by every call. It matches one or more
         // space characters only.
         EfExtensionMethods.regexSplit = new Regex( "[ ]+", RegexOptions.Compiled );
      }

      /// <summary>
      /// Returns a List of TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TEntity.</returns>
      public static List<TEntity> EmQuery<TEntity>(this DbSet<TEntity> aDbSet, Expression<Func<TEntity, bool>> aWhere, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         return Query ( aDbSet, aWhere, false, 0, aIncludes );
      }

      /// <summary>
      /// Returns a List of TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="a_count">Number of items to return.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TEntity.</returns>
      public static List<TEntity> EmQueryTop<TEntity>(this DbSet<TEntity> aDbSet, int a_count, Expression<Func<TEntity, bool>> aWhere, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         return Query ( aDbSet, aWhere, false, a_count, aIncludes );
      }

      /// <summary>
      /// Returns a List of TEntity no tracking changed objects.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TEntity.</returns>
      public static List<TEntity> EmQueryNoTracking<TEntity>(this DbSet<TEntity> aDbSet, Expression<Func<TEntity, bool>> aWhere, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         return Query ( aDbSet, aWhere, true, 0, aIncludes );
      }

      /// <summary>
      /// Returns a List of TEntity of derived classes.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TDerivedClass">Derived class Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TDerivedClass.</returns>
      public static List<TDerivedClass> EmQueryOfType<TEntity, TDerivedClass>(this DbSet<TEntity> aDbSet, Expression<Func<TEntity, bool>> aWhere, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class where TDerivedClass : class
      {
         return QueryOfType<TEntity, TDerivedClass> ( aDbSet, aWhere, false, aIncludes );
      }

      /// <summary>
      /// Returns a List of TEntity of derived classes no tracking changed objects.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TDerivedClass">Derived class Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TDerivedClass.</returns>
      public static List<TDerivedClass> EmQueryOfTypeNoTracking<TEntity, TDerivedClass>(this DbSet<TEntity> aDbSet, Expression<Func<TEntity, bool>> aWhere, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class where TDerivedClass : class
      {
         return QueryOfType<TEntity, TDerivedClass> ( aDbSet, aWhere, true, aIncludes );
      }

      /// <summary>
      /// Returns a List of TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aAsNoTracking">True for no tracking changed objects.</param>
      /// <param name="aCount">Number of items, or zero to all items.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TEntity.</returns>
      private static List<TEntity> Query<TEntity>(this DbSet<TEntity> aDbSet, Expression<Func<TEntity, bool>> aWhere, bool aAsNoTracking, int aCount, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         IQueryable<TEntity> items;
         if ( aWhere == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aIncludes == null )
         {
            throw new ArgumentNullException ();
         }

         items = EmBuildQuery<TEntity> ( aDbSet, aIncludes );
         // Take is applied after the filter, so aCount limits the matched rows. With no OrderBy,
         // which rows come back is not defined. Zero or a negative count returns all matches.
         items = aCount > 0 ? items.Where ( aWhere ).Take ( aCount ) : items.Where ( aWhere );

         // No-tracking results are not watched by the context, so changes to them are saved only
         // after they are attached again, e.g. through EmUpdate.
         return aAsNoTracking ? items.AsNoTracking ().ToList () : items.ToList ();
      }

      /// <summary>
      /// Returns a List of TEntity of derived class.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TDerivedClass">Derived class Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aAsNoTracking">True for no tracking changed objects.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TDerivedClass.</returns>
      private static List<TDerivedClass> QueryOfType<TEntity, TDerivedClass>(this DbSet<TEntity> aDbSet, Expression<Func<TEntity, bool>> aWhere, bool aAsNoTracking, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class where TDerivedClass : class
      {
         IQueryable<TEntity> items;
         if ( aWhere == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aIncludes == null )
         {
            throw new ArgumentNullException ();
         }

         items = EmBuildQuery<TEntity> ( aDbSet, aIncludes );
         items = items.Where ( aWhere );

         // OfType runs after the base-type filter, so aWhere and the includes can only use TEntity
         // members. Only rows that are TDerivedClass or a subclass of it are returned.
         return aAsNoTracking ? items.OfType<TDerivedClass> ().AsNoTracking ().ToList () : items.OfType<TDerivedClass> ().ToList ();
      }

      /// <summary>
      /// Returns a List of all TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TEntity.</returns>
      public static List<TEntity> EmQueryAll<TEntity>(this DbSet<TEntity> aDbSet, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         return QueryAll ( aDbSet, false, aIncludes );
      }

      /// <summary>
      /// Returns a List of all TEntity non tracking changed objects.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TEntity.</returns>
      public static List<TEntity> EmQueryAllNoTracking<TEntity>(this DbSet<TEntity> aDbSet, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         return QueryAll ( aDbSet, true, aIncludes );
      }

      /// <summary>
      /// Returns a List of all TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aAsNoTracking">True for non tracking changed objects.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>List of TEntity.</returns>
      private static List<TEntity> QueryAll<TEntity>(this DbSet<TEntity> aDbSet, bool aAsNoTracking, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         IQueryable<TEntity> items;
         if ( aIncludes == null )
         {
            throw new ArgumentNullException ();
         }

         items = EmBuildQuery<TEntity> ( aDbSet, aIncludes );

         return aAsNoTracking ? items.AsNoTracking ().ToList () : items.ToList ();
      }

      /// <summary>
      /// Build a Include Query.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aIncludes">Include Properties.</param>
      /// <returns>Query.</returns>
      public static IQueryable<TEntity> EmBuildQuery<TEntity>(this DbSet<TEntity> aDbSet, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         IQueryable<TEntity> items;
         if ( aIncludes == null )
         {
            throw new ArgumentNullException ();
         }

         items = aDbSet.Select ( obj => obj );

         if ( aIncludes.Any () )
         {
            // Each include is chained onto the query in array order. An empty array leaves the
            // query unchanged.
            items = aIncludes.Aggregate ( items, ( current, inc ) => current.Include ( inc ) );
         }

         return items;
      }

      /// <summary>
      /// Read one TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aGuid">GUID of entity.</param>
      /// <param name="aIncludes">Include Properties.</param>
      /// <returns>TEntity.</returns>
      public static TEntity EmRead<TEntity>(this DbSet<TEntity> aDbSet, Guid aGuid, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class, IEntityWithGuidKey
      {
         return Read ( aDbSet, aGuid, false, aIncludes );
      }

      /// <summary>
      /// Read one TEntity non tracking changed object.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aGuid">GUID of entity.</param>
      /// <param name="aIncludes">Include Properties.</param>
      /// <returns>TEntity.</returns>
      public static TEntity EmReadNoTracking<TEntity>(this DbSet<TEntity> aDbSet, Guid aGuid, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class, IEntityWithGuidKey
      {
         return Read ( aDbSet, aGuid, true, aIncludes );
      }

      /// <summary>
      /// Read one TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aGuid">GUID of entity.</param>
      /// <param name="aAsNoTracking">True for non tracking changed object.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>TEntity.</returns>
      private static TEntity Read<TEntity>(this DbSet<TEntity> aDbSet, Guid aGuid, bool aAsNoTracking, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class, IEntityWithGuidKey
      {
         IQueryable<TEntity> items;
         if ( aIncludes == null )
         {
            throw new ArgumentNullException ();
         }

         // Matches ObjectGuid in SQL rather than checking the context first as Find does, so this
         // always queries the database. Includes are applied after the filter. Returns null when
         // no row matches.
         items = aDbSet.Where ( obj => obj.ObjectGuid == aGuid );
         items = aIncludes.Aggregate ( items, ( current, inc ) => current.Include ( inc ) );

         return aAsNoTracking ? items.AsNoTracking ().FirstOrDefault () : items.FirstOrDefault ();
      }

      /// <summary>
      /// Read one TEntity (or none).
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>TEntity.</returns>
      public static TEntity EmReadFirst<TEntity>(this DbSet<TEntity> aDbSet, Expression<Func<TEntity, bool>> aWhere, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         return ReadFirst ( aDbSet, aWhere, false, aIncludes );
      }

      /// <summary>
      /// Read one TEntity (or none) non tracking changed objects.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>TEntity.</returns>
      public static TEntity EmReadFirstNoTracking<TEntity>(this DbSet<TEntity> aDbSet, Expression<Func<TEntity, bool>> aWhere, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         return ReadFirst ( aDbSet, aWhere, true, aIncludes );
      }

      /// <summary>
      /// Read one TEntity (or none).
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <param name="aAsNoTracking">True for no tracking changed object.</param>
      /// <param name="aIncludes">Include properties.</param>
      /// <returns>TEntity.</returns>
      private static TEntity ReadFirst<TEntity>(this DbSet<TEntity> aDbSet, Expression<Func<TEntity, bool>> aWhere, bool aAsNoTracking, params Expression<Func<TEntity, object>>[] aIncludes) where TEntity : class
      {
         IQueryable<TEntity> items;
         if ( aWhere == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aIncludes == null )
         {
            throw new ArgumentNullException ();
         }

         items = EmBuildQuery<TEntity> ( aDbSet, aIncludes );
         items = items.Where ( aWhere );

         // As in Query, no-tracking results are not saved unless they are attached again.
         return aAsNoTracking ? items.AsNoTracking ().FirstOrDefault () : items.FirstOrDefault ();
      }

      /// <summary>
      /// Updates one TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aCtx">Ef context.</param>
      /// <param name="aObject">TEntity Instance.</param>
      public static void EmUpdate<TEntity>(this DbSet<TEntity> aDbSet, EfDbContext aCtx, TEntity aObject) where TEntity : class
      {
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aObject == null )
         {
            throw new ArgumentNullException ();
         }

         // Attach brings the detached object into the context as Unchanged. Setting Modified then
         // flags all its scalar properties, so SaveChanges writes every column, not just the
         // changed ones. Nothing reaches the database until SaveChanges. Attach throws if another
         // instance with the same key is already tracked.
         aDbSet.Attach ( aObject );
         aCtx.Entry ( aObject ).State = EntityState.Modified;
      }

      /// <summary>
      /// Removes one TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aObject">TEntity instance.</param>
      public static void EmRemove<TEntity>(this DbSet<TEntity> aDbSet, EfDbContext aCtx, TEntity aObject) where TEntity : class
      {
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aObject == null )
         {
            throw new ArgumentNullException ();
         }

         // Remove only accepts an entity the context tracks, so the object is attached first.
         // SaveChanges then issues the DELETE.
         aDbSet.Attach ( aObject );
         aDbSet.Remove ( aObject );
      }

      /// <summary>
      /// Removes one TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aObject">TEntity instance.</param>
      public static void EmRemove<TEntity>(this DbSet<TEntity> aDbSet, TEntity aObject) where TEntity : class
      {
         if ( aObject == null )
         {
            throw new ArgumentNullException ();
         }

         aDbSet.Attach ( aObject );
         aDbSet.Remove ( aObject );
      }

      /// <summary>
      /// Removes one TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aGuid">Entity guid.</param>
      public static void EmRemoveByGuid<TEntity>(this DbSet<TEntity> aDbSet, EfDbContext aCtx, Guid aGuid) where TEntity : class, IEntityWithGuidKey
      {
         TEntity item;

         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         // Loads the entity as tracked so that Remove can mark it. An unknown GUID returns without
         // any change.
         item = aDbSet.EmRead ( aGuid );
         if ( item == null )
         {
            return;
         }

         aDbSet.Remove ( item );
      }

      /// <summary>
      /// Remove list entities.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aGuidList">List of guids to remove.</param>
      public static void EmRemoveByList<TEntity>(this DbSet<TEntity> aDbSet, EfDbContext aCtx, List<Guid> aGuidList) where TEntity : class, IEntityWithGuidKey
      {
         List<TEntity> temp;
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aGuidList == null )
         {
            throw new ArgumentNullException ();
         }

         // Contains becomes a SQL IN over the GUIDs. All matches are loaded first, then each is
         // marked Deleted. GUIDs with no row are ignored, duplicates match the row once, and an
         // empty list removes nothing.
         temp = aDbSet.Where ( obj => aGuidList.Contains ( obj.ObjectGuid ) ).ToList ();
         foreach ( TEntity item in temp )
         {
            aDbSet.Remove ( item );
         }
      }

      /// <summary>
      /// Remove list entities.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <param name="aGuidList">List of guids to remove.</param>
      public static void EmRemoveByList<TEntity>(this DbSet<TEntity> aDbSet, List<Guid> aGuidList) where TEntity : class, IEntityWithGuidKey
      {
         List<TEntity> temp;
         if ( aGuidList == null )
         {
            throw new ArgumentNullException ();
         }

         temp = aDbSet.Where ( obj => aGuidList.Contains ( obj.ObjectGuid ) ).ToList ();
         foreach ( TEntity item in temp )
         {
            aDbSet.Remove ( item );
         }
      }

      /// <summary>
      /// Removes all TEntity.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt Instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      public static void EmRemoveAll<TEntity>(this DbSet<TEntity> aDbSet, EfDbContext aCtx) where TEntity : class
      {
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         // Loads every row into memory before marking each one Deleted. SaveChanges then sends one
         // DELETE per entity.
         List<TEntity> temp = aDbSet.ToList ();
         foreach ( TEntity item in temp )
         {
            aDbSet.Remove ( item );
         }
      }

      /// <summary>
      /// EF Find by Guid.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aGuid">Guid.</param>
      /// <returns>Entity if found.</returns>
      public static TEntity EmFind<TEntity>(this IDbSet<TEntity> aDbSet, Guid aGuid) where TEntity : class
      {
         // Find returns an already tracked instance without a query, and otherwise loads by
         // primary key. The key must therefore be a single value compatible with Guid. Returns
         // null when no row exists.
         return aDbSet.Find ( new object[]{ aGuid } );
      }

      /// <summary>
      /// Get Count of entity items.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSt instance.</param>
      /// <returns>Number of items.</returns>
      public static int EmGetCount<TEntity>(this IDbSet<TEntity> aDbSet) where TEntity : class
      {
         // Count runs in the database, so entities added but not yet saved are not counted.
         return aDbSet.Count ();
      }

      /// <summary>
      /// Get count of items in collection.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TElement">Collection Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aCtx">Ef Context</param>
      /// <param name="aGuid">Collection container GUID</param>
      /// <param name="aCollection">Collection property</param>
      /// <returns>Number of items.</returns>
      public static int EmGetCollectionCount<TEntity, TElement>(this IDbSet<TEntity> aDbSet, EfDbContext aCtx, Guid aGuid, Expression<Func<TEntity, ICollection<TElement>>> aCollection) where TEntity : class, IEntityWithGuidKey where TElement : class
      {
         TEntity obj;
         int count;
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aCollection == null )
         {
            throw new ArgumentNullException ();
         }

         // Local holds the entities the context already tracks, so a tracked instance is used
         // rather than attaching a second instance with the same GUID.
         obj = aDbSet.Local.FirstOrDefault ( o => o.ObjectGuid == aGuid );
         if ( obj == null )
         {
            // Not tracked: a stub carrying only the GUID is attached, so the collection query can
            // be built from its key without loading the entity row. The count runs in the
            // database. The stub is then detached so it does not remain in the context. A GUID
            // with no related rows gives 0.
            obj = aDbSet.Create ();
            obj.ObjectGuid = aGuid;
            aDbSet.Attach ( obj );
            count = aCtx.Entry ( obj ).Collection ( aCollection ).Query ().Count ();
            aCtx.Entry ( obj ).State = EntityState.Detached;
            return count;
         }

         // Query() counts rows in the database, so unsaved additions or removals in the loaded
         // collection are not reflected.
         return aCtx.Entry ( obj ).Collection ( aCollection ).Query ().Count ();
      }

      /// <summary>
      /// Get count of items in collection.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TElement">Collection Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aCtx">Ef Context</param>
      /// <param name="aGuid">Collection container GUID</param>
      /// <param name="aCollection">Collection property</param>
      /// <param name="aWhere">Where expression.</param>
      /// <returns>Number of items.</returns>
      public static int EmGetCollectionCountWhere<TEntity, TElement>(this IDbSet<TEntity> aDbSet, EfDbContext aCtx, Guid aGuid, Expression<Func<TEntity, ICollection<TElement>>> aCollection, Expression<Func<TElement, bool>> aWhere) where TEntity : class, IEntityWithGuidKey where TElement : class
      {
         TEntity obj;
         int count;
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aCollection == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aWhere == null )
         {
            throw new ArgumentNullException ();
         }

         obj = aDbSet.Local.FirstOrDefault ( o => o.ObjectGuid == aGuid );
         if ( obj == null )
         {
            // Same stub approach as EmGetCollectionCount. aWhere filters the elements in SQL
            // before counting.
            obj = aDbSet.Create ();
            obj.ObjectGuid = aGuid;
            aDbSet.Attach ( obj );
            count = aCtx.Entry ( obj ).Collection ( aCollection ).Query ().Where ( aWhere ).Count ();
            aCtx.Entry ( obj ).State = EntityState.Detached;
            return count;
         }

         return aCtx.Entry ( obj ).Collection ( aCollection ).Query ().Where ( aWhere ).Count ();
      }

      /// <summary>
      /// Get IQuery of items in collection.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TElement">Collection Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aObject">Entity object.</param>
      /// <param name="aCollection">Collection property.</param>
      /// <param name="aWhere">Where expression.</param>
      /// <returns>IQuery of entity.</returns>
      public static IQueryable<TElement> EmQueryCollection<TEntity, TElement>(this IDbSet<TEntity> aDbSet, EfDbContext aCtx, TEntity aObject, Expression<Func<TEntity, ICollection<TElement>>> aCollection, Expression<Func<TElement, bool>> aWhere) where TEntity : class where TElement : class
      {
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aObject == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aCollection == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aWhere == null )
         {
            throw new ArgumentNullException ();
         }

         // The returned query is not executed here. It runs in the database when enumerated, so it
         // reflects stored rows, not unsaved changes to the collection.
         return aCtx.Entry ( aObject ).Collection ( aCollection ).Query ().Where ( aWhere );
      }

      /// <summary>
      /// Remove list of entities from collection.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TElement">Collection Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aCollection">List of existing entities.</param>
      /// <param name="aToRemove">List of enties to remove.</param>
      public static void EmRemoveFromCollection<TEntity, TElement>(this IDbSet<TEntity> aDbSet, EfDbContext aCtx, List<TElement> aCollection, List<TElement> aToRemove) where TEntity : class where TElement : class
      {
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aCollection == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aToRemove == null )
         {
            throw new ArgumentNullException ();
         }

         // Only the in-memory list changes. Each element's first occurrence is removed, and
         // elements not in the list are ignored.
         aToRemove.ForEach ( c => aCollection.Remove ( c ) );
      }

      /// <summary>
      /// Remove entity from collection.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TElement">Collection Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aCollection">Existing entities.</param>
      /// <param name="aToRemove">List of entities to remove.</param>
      public static void EmRemoveFromCollection<TEntity, TElement>(this IDbSet<TEntity> aDbSet, EfDbContext aCtx, List<TElement> aCollection, TElement aToRemove) where TEntity : class where TElement : class
      {
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aCollection == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aToRemove == null )
         {
            throw new ArgumentNullException ();
         }

         // Removes the first occurrence only. The false result for a missing element is ignored.
         aCollection.Remove ( aToRemove );
      }

      /// <summary>
      /// Add entity to collection.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TElement">Collection Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aCollection">Existing entities.</param>
      /// <param name="aToAdd">Entity to add.</param>
      public static void EmAddToCollection<TEntity, TElement>(this IDbSet<TEntity> aDbSet, EfDbContext aCtx, List<TElement> aCollection, TElement aToAdd) where TEntity : class where TElement : class
      {
         IDbSet<TElement> items;
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aCollection == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aToAdd == null )
         {
            throw new ArgumentNullException ();
         }

         items = aCtx.Set<TElement> ();
         // Attaching first puts the element in the Unchanged state. Adding it to a tracked
         // collection then records only the relationship, instead of inserting the element as a
         // new row. Attach throws if a different instance with the same key is already tracked.
         items.Attach ( aToAdd );
         aCollection.Add ( aToAdd );
      }

      /// <summary>
      /// Add list of entities to collection.
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TElement">Collection Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aCollection">Existing entities.</param>
      /// <param name="aToAdd">Entities to add.</param>
      public static void EmAddToCollection<TEntity, TElement>(this IDbSet<TEntity> aDbSet, EfDbContext aCtx, List<TElement> aCollection, List<TElement> aToAdd) where TEntity : class where TElement : class
      {
         IDbSet<TElement> items;
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aCollection == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aToAdd == null )
         {
            throw new ArgumentNullException ();
         }

         items = aCtx.Set<TElement> ();
         foreach ( TElement addedObj in aToAdd )
         {
            // Each element is attached before it joins the list, for the same reason as in the
            // single-item overload. A failure partway through leaves the earlier elements attached
            // and added.
            items.Attach ( addedObj );
            aCollection.Add ( addedObj );
         }
      }

      /// <summary>
      /// Load remaining collection items. Ef6 Lazy Loading!
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TElement">Collection Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aObject">Entity Object.</param>
      /// <param name="aCollection">Collection property.</param>
      public static void EmLoadCollection<TEntity, TElement>(this IDbSet<TEntity> aDbSet, EfDbContext aCtx, TEntity aObject, Expression<Func<TEntity, ICollection<TElement>>> aCollection) where TEntity : class where TElement : class
      {
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aObject == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aCollection == null )
         {
            throw new ArgumentNullException ();
         }

         // Attaching lets Entry load the collection from the database into aObject's property. The
         // object must not clash with another tracked instance that has the same key.
         aDbSet.Attach ( aObject );
         aCtx.Entry ( aObject ).Collection ( aCollection ).Load ();
      }

      /// <summary>
      /// Load remaining property items. Ef6 Lazy Loading!
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <typeparam name="TProperty">Property Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aCtx">Ef Context.</param>
      /// <param name="aObject">Entity Object.</param>
      /// <param name="aProperty">Property.</param>
      public static void EmLoadProperty<TEntity, TProperty>(this IDbSet<TEntity> aDbSet, EfDbContext aCtx, TEntity aObject, Expression<Func<TEntity, TProperty>> aProperty) where TEntity : class where TProperty : class
      {
         if ( aCtx == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aObject == null )
         {
            throw new ArgumentNullException ();
         }

         if ( aProperty == null )
         {
            throw new ArgumentNullException ();
         }

         aDbSet.Attach ( aObject );
         // Attached for the same reason as in EmLoadCollection. Load fills the single reference
         // from the database.
         aCtx.Entry ( aObject ).Reference ( aProperty ).Load ();
      }

      /// <summary>
      /// FULLTEXT is not support by EF6, Build SqlQuery items.
      /// Using Regex.Split() to split by multiple spaces between search words.
      /// Syntax: LIKE '%searcjh%'. If single '-' use 'NOT' preposition to exclude.
      /// Beware, the resulting query is never AsNoTracking (EFDbDataModel 21.1.23/ 6.3).
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet Instance.</param>
      /// <param name="aSearch">Search string.</param>
      /// <param name="aColumns">Columns to search/</param>
      /// <param name="aTop">Top items. 0=all</param>
      /// <param name="aOrderBy">null for no order by.</param>
      /// <returns>SQL query.</returns>
      public static DbSqlQuery<TEntity> EmBuildQueryFulltext<TEntity>(this DbSet<TEntity> aDbSet, string aSearch, string[] aColumns, int aTop = 0, string aOrderBy = "") where TEntity : class
      {
         string[] searchTerms;
         List<string> col;
         List<string> exclude;
         string storedProcedure;
         // Splits only on runs of space characters, so tabs and other whitespace stay inside a
         // term. A leading or trailing space yields an empty term, which becomes the pattern "%%".
         // A null aSearch makes Regex.Split throw ArgumentNullException.
         searchTerms = EfExtensionMethods.regexSplit.Split ( aSearch );
         col = new List<string>();
         exclude = new List<string>();

         for (int i = 0; i < searchTerms.Length; i++)
         {
            // A term starting with "-" must be absent from every column, so its conditions are
            // ANDed. Any other term only has to match one column, so its conditions are ORed.
            bool notColumn = searchTerms[i].StartsWith("-");
            List<string> columnTemp = new List<string>();
            foreach (var item in aColumns)
            {
               // Doubling "]" keeps a column name that contains "]" inside its bracket quoting. A
               // null column name becomes the empty name [].
               string column = ( item ?? string.Empty ).Replace ( "]", "]]" );
               if (notColumn)
               {
                  // All columns of one term share the same parameter @i, so one value serves every
                  // column.
                  columnTemp.Add("[" + column + "] NOT LIKE @" + i);
               }
               else
               {
                  columnTemp.Add("[" + column + "] LIKE @" + i);
               }
            }

            if (notColumn)
            {
               exclude.Add("(" + string.Join(" AND ", columnTemp.ToArray()) + ")");
            }
            else
            {
               col.Add("(" + string.Join(" OR ", columnTemp.ToArray()) + ")");
            }
         }
         // Builds SELECT [TOP n] * FROM [TypeName] WHERE ..., with the positive groups joined by
         // AND and the exclude groups joined by AND in a second block. Worked example: the search
         // "red  -blue" over the columns Name and Note gives (([Name] LIKE @0 OR [Note] LIKE @0))
         // AND (([Name] NOT LIKE @1 AND [Note] NOT LIKE @1)). The table name is the entity class
         // name. aOrderBy is inserted verbatim after ORDER BY, so it must be valid order-by text
         // for that table. An aTop below 1 omits TOP.
         storedProcedure = string.Concat ("SELECT ", aTop < 1 ? string.Empty : "TOP " + aTop +" ", "* FROM [", typeof(TEntity).Name, "] WHERE ", (col.Count > 0 && exclude.Count > 0) ? "(" + string.Join(" AND ", col.ToArray()) + ") AND (" + string.Join(" AND ", exclude.ToArray()) + ")" : (col.Count > 0) ? string.Join(" AND ", col.ToArray()) :  string.Join(" AND ", exclude.ToArray()), string.IsNullOrWhiteSpace(aOrderBy) ? string.Empty : " ORDER BY " + aOrderBy);

         // Parameter @i gets term i wrapped in % wildcards, with a leading "-" stripped. This
         // index must stay in step with the @i written into the WHERE text above. In the example,
         // @0 is "%red%" and @1 is "%blue%". The SQL only runs when the result is enumerated.
         return aDbSet.SqlQuery ( storedProcedure, searchTerms.Select ( ( f, i ) => new SqlParameter ( string.Concat ( "@", i ), "%" + ( f.StartsWith ( "-" ) ? f.Substring ( 1 ) : f ) + "%" ) ).ToArray () );
      }

      /// <summary>
      /// Limit DbSet size using ROW_NUMBER. Sort order must be unique (e.g. Date)
      /// </summary>
      /// <typeparam name="TEntity">DbSet Type.</typeparam>
      /// <param name="aDbSet">DbSet instance.</param>
      /// <param name="aDbContext">Ef context instance.</param>
      /// <param name="aMaxSize">Max number of keep items.</param>
      /// <param name="aOrderBy">Sort order (must be unique, e.g. Date).</param>
      public static void EmLimitSize<TEntity>(this DbSet<TEntity> aDbSet, DbContext aDbContext, int aMaxSize, string aOrderBy) where TEntity : class
      {
         // The CTE numbers every row by aOrderBy, and deleting from the CTE deletes the base table
         // rows after the first aMaxSize. With 120 rows and aMaxSize 100, rows 101 to 120 in sort
         // order are deleted. ORDER BY defaults to ascending, so pass e.g. "Date DESC" to keep the
         // newest rows. An aMaxSize of 0 or less deletes every row, because ROW_NUMBER starts at
         // 1. The command runs immediately, outside SaveChanges, and entities the context already
         // tracks are not updated. Ties in aOrderBy make the choice of deleted rows among them
         // arbitrary, which is why the sort must be unique.
         aDbContext.Database.ExecuteSqlCommand ( string.Concat ( "WITH [", typeof ( TEntity ).Name, "LimitSize] AS ", "(", "SELECT ROW_NUMBER() OVER(ORDER BY ", aOrderBy, ") rownumber FROM [", typeof ( TEntity ).Name, "]", ") ", "DELETE FROM [", typeof ( TEntity ).Name, "LimitSize] WHERE [rownumber] > @maxSize" ), new SqlParameter ( "@maxSize", aMaxSize ) );
      }
      
      /// <summary>
      /// Sets the createdAndModifiedDateTime value as the Created and Modified columns values, which must both be set in IEntityWithLastModifiedDateTime types.
      /// This should only be called directly from IEntityWithLastModifiedDateTime types when created, otherwise use EmSetLastModified.
      /// </summary>
      /// <param name="entity">The entity to set, which must be of type IEntityWithLastModifiedDateTime.</param>
      /// <param name="createdAndModifiedDateTime">The DateTime value to set for Modified (and Created).</param>
      /// <typeparam name="TEntity">Used to express the static return, so that the entity is still cast to it's original type.</typeparam>
      /// <returns>A reference to the entity with the created and modified columns set in IEntityWithLastModifiedDateTime types.</returns>
      public static TEntity EmSetCreatedAndLastModified<TEntity>(this TEntity entity, DateTime createdAndModifiedDateTime)
                                                                                                               where TEntity : IEntityWithLastModifiedDateTime
      {
         entity.Created = createdAndModifiedDateTime;
         // Copied from Created, so both properties hold exactly the same value.
         entity.Modified = entity.Created;

         return entity;
      }
      

      /// <summary>
      /// Sets the created DateTime (UtcNow) as the Created and Modified columns in IEntityWithLastModifiedDateTime types,
      /// which must both be set, (eg. when the entity is created).
      /// </summary>
      /// <param name="entity">The entity to set.</param>
      /// <typeparam name="TEntity">Used to express the static return, so that the entity is still cast to it's original type.</typeparam>
      /// <returns>Returns a reference to the entity with the CreatedAndLastModified set to the UtcNowDb.</returns>
      public static TEntity EmSetCreatedAndLastModifiedUtcNow<TEntity>(this TEntity entity) where TEntity : IEntityWithLastModifiedDateTime
      {
         // UtcNowDb is read once here, so Created and Modified receive the same instant.
         return entity.EmSetCreatedAndLastModified(EfDbContext.UtcNowDb);
      }


      /// <summary>
      /// Set the Modified value in IEntityWithLastModifiedDateTime types.
      /// </summary>
      /// <param name="entity">The entity on which to set the LastModified parameter.</param>
      /// <param name="modifiedDateTime">The DateTime to set.</param>
      /// <typeparam name="TEntity">Used to express the static return, so that the entity is still cast to it's original type.</typeparam>
      /// <returns>A reference to the entity with the LastModified column set in IEntityWithLastModifiedDateTime types.</returns>
      public static TEntity EmSetLastModified<TEntity>(this TEntity entity, DateTime modifiedDateTime) where TEntity : IEntityWithLastModifiedDateTime
      {
         entity.Modified = modifiedDateTime;

         return entity;
      }

      /// <summary>
      /// Set the Modified value in IEntityWithLastModifiedDateTime types to the utcNowDb.
      /// </summary>
      /// <param name="entity">The entity on which to set the LastModified parameter.</param>
      /// <typeparam name="TEntity">Used to express the static return, so that the entity is still cast to it's original type.</typeparam>
      /// <returns>A reference to the entity with the LastModified column set in IEntityWithLastModifiedDateTime types.</returns>
      public static TEntity EmSetLastModifiedUtcNow<TEntity>(this TEntity entity) where TEntity : IEntityWithLastModifiedDateTime
      {
         // Only Modified changes. Created keeps its earlier value.
         return entity.EmSetLastModified(EfDbContext.UtcNowDb);
      }
   }
}
