/*
 * Generic data access for any BaseEntity type over an Entity Framework 6 context. Insert, Update,
 * Delete, AddRange and RemoveRange only stage changes in the context's change tracker. Nothing
 * reaches the database until SaveChanges runs, and it then writes every change pending in that
 * context. The Select methods build deferred IQueryable queries with optional filter, ordering,
 * paging, eager includes and no-tracking. Any, Count, Max, Min and Sum query the database at once.
 */
using Syvaza.Data.Entity;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Syvaza.Data.Repository
{
    //Veri tabanı
    public class Repository<T> : IRepository<T> where T : BaseEntity
    {
        #region Variables
        /// <summary>
        /// Every method reads and stages changes through this one context, so what gets saved
        /// depends on everything staged in it.
        /// </summary>
        internal readonly SyvazaDbContext _context;
        #endregion

        #region Constructors
        public Repository(SyvazaDbContext context)
        {
            this._context = context;
        }
        #endregion

        #region Methods
        #region Insert - Update - Delete - Select
        /// <summary>
        /// The same user id goes into both the creator and the updater fields. The row is only
        /// added to the set and gets no database id until SaveChanges.
        /// </summary>
        public virtual T Insert(T entity, int guncelleyen)
        {
            entity.Guncelleyen = guncelleyen;
            entity.Olusturan = guncelleyen;
            _context.Set<T>().Add(entity);

            return entity;
        }

        /// <summary>
        /// The whole entity is marked Modified, so every column is written, including fields the
        /// caller never loaded. The update time is local server time from DateTime.Now.
        /// </summary>
        public virtual T Update(T entity, int guncelleyen)
        {
            entity.Guncelleyen = guncelleyen;
            entity.GuncellemeTarihi = DateTime.Now;
            _context.Entry(entity).State = System.Data.Entity.EntityState.Modified;

            return entity;
        }

        public void Delete(long id)
        {
            // Find looks in already-tracked entities first and queries the database only if the
            // key is not found there.
            T entityToDelete = _context.Set<T>().Find(id);
            _context.Set<T>().Remove(entityToDelete);
            _context.Entry(entityToDelete).State = System.Data.Entity.EntityState.Deleted;
        }

        public virtual void Delete(Expression<Func<T, bool>> where)
        {
            // AsEnumerable keeps the query deferred; the matching rows are loaded when the loop
            // starts, and each one is then staged for deletion.
            var entities = _context.Set<T>().Where(where).AsEnumerable();
            foreach (T entity in entities)
            {
                _context.Set<T>().Remove(entity);

                _context.Entry(entity).State = System.Data.Entity.EntityState.Deleted;
            }
        }

        public T SelectFirst(long id, bool isNotCached = false, params Expression<Func<T, object>>[] includeProperties)
        {
            // Runs the id filter through SelectAll, so includes and no-tracking behave the same as
            // in a general query.
            var query = SelectAll(x => x.Id == id, isNotCached, includeProperties);

            return query.FirstOrDefault();
        }

        public virtual T SelectFirst(
                                    Expression<Func<T, bool>> where = null,
                                    bool isNotCached = false,
                                    params Expression<Func<T, object>>[] includeProperties)
        {
            var query = SelectAll(where, isNotCached, includeProperties);
            return query.FirstOrDefault();
        }

        public virtual T SelectLast(
                                    Expression<Func<T, bool>> where = null,
                                    bool isNotCached = false,
                                    params Expression<Func<T, object>>[] includeProperties)
        {
            //Oluşturma zamanına göre siralar
            IQueryable<T> query = SelectAllOrdered(where, x => x.OlusturmaTarihi, false, isNotCached, includeProperties);
            // The ordering is descending, so the first row is the most recently created one; with
            // no match the result is null.
            return query.FirstOrDefault();
        }

        public virtual IQueryable<T> SelectAllOrdered<T2>(
                                                        Expression<Func<T, bool>> where = null,
                                                        Expression<Func<T, T2>> orderBy = null,
                                                        bool isOrderByAsc = true,
                                                        bool isNotCached = false,
                                                        params Expression<Func<T, object>>[] includeProperties)
        {
            IQueryable<T> query = where == null ? _context.Set<T>() : _context.Set<T>().Where(where);
            // The single & evaluates both bools, and the result equals &&. When orderBy is null,
            // the query is left unordered.
            if (orderBy != null & isOrderByAsc)
            {
                query = query.OrderBy(orderBy);
            }
            else if (orderBy != null)
            {
                query = query.OrderByDescending(orderBy);
            }

            // Each include adds an eagerly loaded navigation property, so related rows come back
            // in the same query.
            foreach (var includeProperty in includeProperties)
            {
                query = query.Include(includeProperty);
            }

            if (isNotCached)
            {
                // Untracked results are not watched by the context, so edits to them are saved
                // only if they are passed to Update.
                query = query.AsNoTracking();
            }

            return query;

        }

        public IQueryable<T> SelectPageOrdered<T2>(
                                                    int pageSize,
                                                    int pageNumber,
                                                    Expression<Func<T, bool>> where = null,
                                                    Expression<Func<T, T2>> orderBy = null,
                                                    bool isOrderByAsc = true,
                                                    bool isNotCached = false,
                                                    params Expression<Func<T, object>>[] includeProperties)
        {
            // A size of 0 or less falls back to 1000, and larger sizes are capped at 1000. For
            // example, 5000 becomes 1000.
            if (pageSize < 1)
            {
                pageSize = 1000;
            }
            pageSize = Math.Min(1000, pageSize);
            // Pages are zero-based, and a negative page number becomes the first page.
            pageNumber = Math.Max(0, pageNumber);

            IQueryable<T> query = where == null ? _context.Set<T>() : _context.Set<T>().Where(where);

            if (orderBy != null & isOrderByAsc)
            {
                query = query.OrderBy(orderBy);
            }
            else if (orderBy != null)
            {
                query = query.OrderByDescending(orderBy);
            }
            else //default
            {
                // Skip needs an ordered query in LINQ to Entities, so when there is no orderBy the
                // rows are ordered newest first.
                query = query.OrderByDescending(x => x.OlusturmaTarihi);
            }

            // For example, a page size of 50 and page number 2 skip 100 rows and return rows 101
            // to 150.
            query = query.Skip(pageSize * pageNumber).Take(pageSize);

            foreach (var includeProperty in includeProperties)
            {
                query = query.Include(includeProperty);
            }

            if (isNotCached)
            {
                query = query.AsNoTracking();
            }
            return query;

        }

        public virtual IQueryable<T> SelectAll(
                                                Expression<Func<T, bool>> where = null,
                                                bool isNotCached = false,
                                                params Expression<Func<T, object>>[] includeProperties)
        {
            // With no filter, the query covers the whole table.
            IQueryable<T> query = where == null ? _context.Set<T>() : _context.Set<T>().Where(where);

            foreach (var includeProperty in includeProperties)
            {
                query = query.Include(includeProperty);
            }

            if (isNotCached)
            {
                query = query.AsNoTracking();
            }

            return query;
        }

        public IQueryable<T> SelectPage(
                                        int pageSize,
                                        int pageNumber,
                                        Expression<Func<T, bool>> where = null,
                                        bool isNotCached = false,
                                        params Expression<Func<T, object>>[] includeProperties)
        {
            if (pageSize < 1)
            {
                pageSize = 1000;
            }
            pageSize = Math.Min(1000, pageSize);
            pageNumber = Math.Max(0, pageNumber);

            IQueryable<T> query = where == null ? _context.Set<T>() : _context.Set<T>().Where(where);
            // The order is always newest first by creation time, which gives Skip the sorted input
            // it needs. Example: a page size of 20 and page 0 return the 20 newest rows.
            query = query.OrderByDescending(x => x.OlusturmaTarihi).Skip(pageSize * pageNumber).Take(pageSize);

            foreach (var includeProperty in includeProperties)
            {
                query = query.Include(includeProperty);
            }

            if (isNotCached)
            {
                query = query.AsNoTracking();
            }
            return query;

        }

        public virtual bool Any(Expression<Func<T, bool>> where)
        {
            return _context.Set<T>().Any(where);
        }

        public virtual long Count(Expression<Func<T, bool>> where)
        {
            // The database count is an int, widened here to long.
            return _context.Set<T>().Count(where);
        }

        public virtual long Max(Expression<Func<T, int>> column, Expression<Func<T, bool>> where = null)
        {
            // DefaultIfEmpty(0) makes an empty selection return 0 instead of failing. A 0 can
            // therefore mean either no rows or a real maximum of 0.
            return where != null ? _context.Set<T>().Where(where).Select(column).DefaultIfEmpty(0).Max() : _context.Set<T>().Select(column).DefaultIfEmpty(0).Max();
        }

        public virtual long Min(Expression<Func<T, int>> column, Expression<Func<T, bool>> where = null)
        {
            // The 0 is added only when no rows match. For non-empty input, for example the values
            // 5 and 9, the result is 5.
            return where != null ? _context.Set<T>().Where(where).Select(column).DefaultIfEmpty(0).Min() : _context.Set<T>().Select(column).DefaultIfEmpty(0).Min();

        }

        public virtual long Sum(Expression<Func<T, long>> column, Expression<Func<T, bool>> where = null)
        {
            // Sums over long values. An empty selection gives 0.
            return where != null ? _context.Set<T>().Where(where).Select(column).DefaultIfEmpty(0).Sum() : _context.Set<T>().Select(column).DefaultIfEmpty(0).Sum();
        }

        public void BulkInsertSlow(IEnumerable<T> entities)
        {
            // Each entity is added on its own and explicitly marked Added. Nothing is written
            // until SaveChanges.
            foreach (T entity in entities)
            {
                _context.Set<T>().Add(entity);
                _context.Entry(entity).State = System.Data.Entity.EntityState.Added;
            }
        }


        #endregion
        #region Save - UOW
        public virtual bool SaveChanges()
        {
            // Returns true when nothing is pending. Otherwise it returns true only if at least one
            // row was written; for example, 3 staged inserts give 3 > 0, which is true.
            return !_context.ChangeTracker.HasChanges() || 0 < _context.SaveChanges();
        }
        #endregion
        #region Clone - Cache
        public T CloneEntity(T entity)
        {
            // Works from the runtime type, so the copy has the same concrete class as the source.
            Type type = entity.GetType();
            object clonedObject = Activator.CreateInstance(type);
            // DeclaredOnly takes only the properties declared on the runtime type itself, so
            // properties inherited from a base class keep their default values in the copy.
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.SetProperty))
            {
                // Entity references and collections, and any property whose type derives from T,
                // are skipped, so navigation links are not carried into the copy.
                if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(System.Data.Entity.Core.Objects.DataClasses.EntityReference<>))
                {
                    continue;
                }
                else if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(System.Data.Entity.Core.Objects.DataClasses.EntityCollection<>))
                {
                    continue;
                }
                else if (p.PropertyType.IsSubclassOf(typeof(T)))
                {
                    continue;
                }

                if (p.CanWrite)
                {
                    // This is a shallow copy: reference-type values are shared between the source
                    // and the clone.
                    p.SetValue(clonedObject, p.GetValue(entity, null), null);
                }
            }
            return (T)clonedObject;
        }
        #endregion
        #region Addrange - Removerange
        public virtual void AddRange(IEnumerable<T> entities)
        {
            // Adds the whole batch in one call; the rows are inserted at the next SaveChanges.
            _context.Set<T>().AddRange(entities);
        }

        public virtual void RemoveRange(IEnumerable<T> entities)
        {
            // The entities passed in must be tracked by this context; they are deleted at the next
            // SaveChanges.
            _context.Set<T>().RemoveRange(entities);
        }
        #endregion
        #endregion
    }
}
