// Stand-in for SQL Server Compact and the Entity Framework object context that the program
// keeps its data in. Neither can be had under Mono, so this keeps every entity in memory,
// gives new entities their keys, writes the whole store to one plain XML file on save (one
// element per entity with its scalar values, readable and editable by hand) and reads it back
// at start, rebuilding the references from the keys. Adding a child to a parent's collection
// sets the child's reference and foreign key, as the object context's fix-up did; Ujratolt puts
// back an entity's last saved values (the store-wins refresh).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;

namespace Adatbazis
{
    /// <summary>Base of the stored entities: references and collections with fix-up.</summary>
    public abstract class Entitas
    {
        internal Dictionary<string, object> MentettErtekek;
        private readonly Dictionary<string, Entitas> hivatkozasok = new Dictionary<string, Entitas>();
        private readonly Dictionary<string, object> gyujtemenyek = new Dictionary<string, object>();

        protected T Hivatkozas<T>([CallerMemberName] string nev = null) where T : Entitas
        {
            hivatkozasok.TryGetValue(nev, out Entitas e);
            return (T)e;
        }

        protected void Hivatkozas<T>(T uj, [CallerMemberName] string nev = null) where T : Entitas
        {
            hivatkozasok.TryGetValue(nev, out Entitas regi);
            if (regi == uj)
                return;
            hivatkozasok[nev] = uj;
            if (regi != null)
                regi.GyujtemenyFelem(GetType())?.KivesszVisszajelzesNelkul(this);
            if (uj != null)
            {
                uj.GyujtemenyFelem(GetType())?.HozzaadVisszajelzesNelkul(this);
                Metaadat.Of(GetType()).IdegenKulcsBeallit(this, nev);
            }
            else
                Metaadat.Of(GetType()).IdegenKulcsTorol(this, nev);
        }

        internal void HivatkozasBeallitVisszajelzesNelkul(string nev, Entitas uj)
        {
            hivatkozasok[nev] = uj;
            if (uj != null)
                Metaadat.Of(GetType()).IdegenKulcsBeallit(this, nev);
            else
                Metaadat.Of(GetType()).IdegenKulcsTorol(this, nev);
        }

        protected EntitasGyujtemeny<T> Gyujtemeny<T>([CallerMemberName] string nev = null) where T : Entitas
        {
            if (!gyujtemenyek.TryGetValue(nev, out object gy))
                gyujtemenyek[nev] = gy = new EntitasGyujtemeny<T>(this);
            return (EntitasGyujtemeny<T>)gy;
        }

        internal IEntitasGyujtemeny GyujtemenyFelem(Type gyerekTipus)
        {
            PropertyInfo p = Metaadat.Of(GetType()).Gyujtemenyek.FirstOrDefault(g => g.PropertyType.GetGenericArguments()[0] == gyerekTipus);
            return (IEntitasGyujtemeny)p?.GetValue(this);
        }

        /// <summary>The object context's clone: the scalar values, without key and relationships.</summary>
        public object Clone()
        {
            Metaadat m = Metaadat.Of(GetType());
            Entitas uj = (Entitas)Activator.CreateInstance(GetType());
            foreach (PropertyInfo p in m.Skalarok.Where(p => p != m.Kulcs))
                p.SetValue(uj, p.GetValue(this));
            return uj;
        }
    }

    internal interface IEntitasGyujtemeny : System.Collections.IEnumerable
    {
        void HozzaadVisszajelzesNelkul(Entitas e);
        void KivesszVisszajelzesNelkul(Entitas e);
    }

    /// <summary>A navigation collection: adding a child sets its reference to the owner and its foreign key.</summary>
    public class EntitasGyujtemeny<T> : Collection<T>, IEntitasGyujtemeny where T : Entitas
    {
        private readonly Entitas tulajdonos;
        private bool visszajelzesNelkul;

        public EntitasGyujtemeny(Entitas tulajdonos)
        {
            this.tulajdonos = tulajdonos;
        }

        private string HivatkozasNev => Metaadat.Of(typeof(T)).Hivatkozasok.First(h => h.PropertyType == tulajdonos.GetType()).Name;

        protected override void InsertItem(int index, T item)
        {
            if (Contains(item))
                return;
            base.InsertItem(index, item);
            if (!visszajelzesNelkul)
            {
                PropertyInfo h = typeof(T).GetProperty(HivatkozasNev);
                Entitas regi = (Entitas)h.GetValue(item);
                if (regi != null && regi != tulajdonos)
                    regi.GyujtemenyFelem(typeof(T))?.KivesszVisszajelzesNelkul(item);
                item.HivatkozasBeallitVisszajelzesNelkul(HivatkozasNev, tulajdonos);
            }
        }

        protected override void RemoveItem(int index)
        {
            T item = this[index];
            base.RemoveItem(index);
            if (!visszajelzesNelkul)
                item.HivatkozasBeallitVisszajelzesNelkul(HivatkozasNev, null);
        }

        protected override void ClearItems()
        {
            foreach (T item in this.ToList())
                Remove(item);
        }

        void IEntitasGyujtemeny.HozzaadVisszajelzesNelkul(Entitas e)
        {
            visszajelzesNelkul = true;
            try { Add((T)e); } finally { visszajelzesNelkul = false; }
        }

        void IEntitasGyujtemeny.KivesszVisszajelzesNelkul(Entitas e)
        {
            visszajelzesNelkul = true;
            try { Remove((T)e); } finally { visszajelzesNelkul = false; }
        }
    }

    /// <summary>What reflection tells of an entity type: its key, scalar values, references and collections.</summary>
    internal class Metaadat
    {
        private static readonly Dictionary<Type, Metaadat> cache = new Dictionary<Type, Metaadat>();

        public PropertyInfo Kulcs;
        public List<PropertyInfo> Skalarok;
        public List<PropertyInfo> Hivatkozasok;
        public List<PropertyInfo> Gyujtemenyek;

        public static Metaadat Of(Type t)
        {
            lock (cache)
            {
                if (!cache.TryGetValue(t, out Metaadat m))
                    cache[t] = m = new Metaadat(t);
                return m;
            }
        }

        private Metaadat(Type t)
        {
            PropertyInfo[] props = t.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            Skalarok = props.Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && Skalar(p.PropertyType)
                && p.GetCustomAttribute<NotMappedAttribute>() == null).ToList();
            Kulcs = Skalarok.FirstOrDefault(p => p.GetCustomAttribute<KeyAttribute>() != null);
            Hivatkozasok = props.Where(p => typeof(Entitas).IsAssignableFrom(p.PropertyType) && p.CanWrite).ToList();
            Gyujtemenyek = props.Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(EntitasGyujtemeny<>)).ToList();
        }

        private static bool Skalar(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
        }

        /// <summary>The foreign key of a reference: named by [ForeignKey], else the referenced key's name.</summary>
        public PropertyInfo IdegenKulcs(PropertyInfo hivatkozas)
        {
            string nev = hivatkozas.GetCustomAttribute<ForeignKeyAttribute>()?.Name ?? Of(hivatkozas.PropertyType).Kulcs?.Name;
            return Skalarok.FirstOrDefault(p => p.Name == nev);
        }

        /// <summary>An emptied reference empties its foreign key when the key can be empty.</summary>
        public void IdegenKulcsTorol(Entitas e, string hivatkozasNev)
        {
            PropertyInfo fk = IdegenKulcs(Hivatkozasok.First(p => p.Name == hivatkozasNev));
            if (fk != null && !(fk.PropertyType.IsValueType && Nullable.GetUnderlyingType(fk.PropertyType) == null))
                fk.SetValue(e, null);
        }

        public void IdegenKulcsBeallit(Entitas e, string hivatkozasNev)
        {
            PropertyInfo h = Hivatkozasok.FirstOrDefault(p => p.Name == hivatkozasNev);
            PropertyInfo fk = h == null ? null : IdegenKulcs(h);
            Entitas szulo = h == null ? null : (Entitas)h.GetValue(e);
            if (fk != null && szulo != null)
                fk.SetValue(e, Of(szulo.GetType()).Kulcs.GetValue(szulo));
        }
    }

    /// <summary>The object context: every stored entity, queries over them, saving and loading.</summary>
    public abstract class ObjektumKontextus
    {
        private readonly List<Entitas> taroltak = new List<Entitas>();
        private readonly HashSet<Entitas> ujak = new HashSet<Entitas>();
        private readonly Dictionary<string, Type> tipusok;

        protected ObjektumKontextus()
        {
            tipusok = GetType().Assembly.GetTypes().Where(t => typeof(Entitas).IsAssignableFrom(t) && !t.IsAbstract)
                .ToDictionary(t => t.Name);
        }

        /// <summary>The set of one entity type: every saved entity of it.</summary>
        protected IQueryable<T> Halmaz<T>() where T : Entitas
        {
            return taroltak.OfType<T>().Where(e => e.MentettErtekek != null).ToList().AsQueryable();
        }

        /// <summary>Adds a new entity to the context; it is stored by the next save.</summary>
        public void AddObject(object entitas)
        {
            Entitas e = (Entitas)entitas;
            if (!taroltak.Contains(e))
                taroltak.Add(e);
            ujak.Add(e);
        }

        /// <summary>Takes the entity out of the store, of its parents' collections, and its children with it.</summary>
        public void DeleteObject(object entitas)
        {
            Entitas e = (Entitas)entitas;
            Metaadat m = Metaadat.Of(e.GetType());
            foreach (PropertyInfo gy in m.Gyujtemenyek)
                foreach (Entitas gyerek in ((System.Collections.IEnumerable)gy.GetValue(e)).Cast<Entitas>().ToList())
                    DeleteObject(gyerek);
            foreach (PropertyInfo h in m.Hivatkozasok)
            {
                Entitas szulo = (Entitas)h.GetValue(e);
                szulo?.GyujtemenyFelem(e.GetType())?.KivesszVisszajelzesNelkul(e);
            }
            taroltak.Remove(e);
            ujak.Remove(e);
        }

        /// <summary>Puts back the entity's last saved values, and its references from the saved keys.</summary>
        public void Refresh(object entitas)
        {
            Entitas e = entitas as Entitas;
            if (e?.MentettErtekek == null)
                return;
            Metaadat m = Metaadat.Of(e.GetType());
            foreach (PropertyInfo p in m.Skalarok)
                if (e.MentettErtekek.TryGetValue(p.Name, out object v))
                    p.SetValue(e, v);
            HivatkozasokKulcsbol(e);
        }

        private void HivatkozasokKulcsbol(Entitas e)
        {
            Metaadat m = Metaadat.Of(e.GetType());
            foreach (PropertyInfo h in m.Hivatkozasok)
            {
                PropertyInfo fk = m.IdegenKulcs(h);
                if (fk == null)
                    continue;
                object kulcs = fk.GetValue(e);
                Entitas szulo = (Entitas)h.GetValue(e);
                PropertyInfo szuloKulcs = Metaadat.Of(h.PropertyType).Kulcs;
                if (szulo != null && Equals(szuloKulcs.GetValue(szulo), kulcs))
                    continue;
                Entitas uj = kulcs == null ? null : taroltak.FirstOrDefault(t => h.PropertyType.IsInstanceOfType(t) && Equals(szuloKulcs.GetValue(t), kulcs));
                if (uj != null || szulo != null)
                    h.SetValue(e, uj);
            }
        }

        /// <summary>Finds the new entities reachable from the stored ones, gives them keys and writes the store.</summary>
        public void SaveChanges(string fajl)
        {
            var sor = new Queue<Entitas>(taroltak);
            var latott = new HashSet<Entitas>(taroltak);
            while (sor.Count > 0)
            {
                Entitas e = sor.Dequeue();
                Metaadat m = Metaadat.Of(e.GetType());
                IEnumerable<Entitas> szomszedok = m.Gyujtemenyek.SelectMany(g => ((System.Collections.IEnumerable)g.GetValue(e)).Cast<Entitas>())
                    .Concat(m.Hivatkozasok.Select(h => (Entitas)h.GetValue(e)).Where(x => x != null));
                foreach (Entitas sz in szomszedok)
                    if (latott.Add(sz))
                    {
                        taroltak.Add(sz);
                        sor.Enqueue(sz);
                    }
            }
            // A foreign key changed by the program wins over the reference it had (the object
            // context's detection of changes); new parents have no key yet and are left alone.
            foreach (Entitas e in taroltak.ToList())
                HivatkozasokKulcsbol(e);
            foreach (Entitas e in taroltak)
            {
                PropertyInfo k = Metaadat.Of(e.GetType()).Kulcs;
                if (k != null && k.PropertyType == typeof(int) && (int)k.GetValue(e) == 0)
                    k.SetValue(e, taroltak.Where(t => t.GetType() == e.GetType()).Max(t => (int)k.GetValue(t)) + 1);
            }
            foreach (Entitas e in taroltak)
            {
                Metaadat m = Metaadat.Of(e.GetType());
                foreach (PropertyInfo h in m.Hivatkozasok)
                    m.IdegenKulcsBeallit(e, h.Name);
            }
            // A reference not set but with its foreign key given (e.g. a code copied) is found from
            // the key, as the object context's fix-up did.
            foreach (Entitas e in taroltak.ToList())
                HivatkozasokKulcsbol(e);
            var gyoker = new XElement("Adatbazis");
            foreach (Entitas e in taroltak.OrderBy(t => t.GetType().Name))
            {
                var elem = new XElement(e.GetType().Name);
                foreach (PropertyInfo p in Metaadat.Of(e.GetType()).Skalarok)
                {
                    object v = p.GetValue(e);
                    if (v != null)
                        elem.Add(new XAttribute(p.Name, Szovegge(v)));
                }
                gyoker.Add(elem);
                Pillanatkep(e);
            }
            ujak.Clear();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fajl)));
            string ideiglenes = fajl + ".tmp";
            new XDocument(gyoker).Save(ideiglenes);
            if (File.Exists(fajl))
                File.Delete(fajl);
            File.Move(ideiglenes, fajl);
        }

        /// <summary>Reads the store written by SaveChanges; a missing file gives an empty store.</summary>
        public void Betolt(string fajl)
        {
            taroltak.Clear();
            ujak.Clear();
            if (!File.Exists(fajl))
                return;
            foreach (XElement elem in XDocument.Load(fajl).Root.Elements())
            {
                if (!tipusok.TryGetValue(elem.Name.LocalName, out Type t))
                    continue;
                Entitas e = (Entitas)Activator.CreateInstance(t);
                foreach (PropertyInfo p in Metaadat.Of(t).Skalarok)
                {
                    XAttribute a = elem.Attribute(p.Name);
                    if (a != null)
                        p.SetValue(e, Ertekke(a.Value, p.PropertyType));
                }
                taroltak.Add(e);
                Pillanatkep(e);
            }
            foreach (Entitas e in taroltak.ToList())
                HivatkozasokKulcsbol(e);
        }

        private static void Pillanatkep(Entitas e)
        {
            e.MentettErtekek = Metaadat.Of(e.GetType()).Skalarok.ToDictionary(p => p.Name, p => p.GetValue(e));
        }

        private static string Szovegge(object v)
        {
            switch (v)
            {
                case DateTime d: return XmlConvert.ToString(d, XmlDateTimeSerializationMode.Unspecified);
                case bool b: return XmlConvert.ToString(b);
                case IFormattable f when !(v is Enum): return f.ToString(null, CultureInfo.InvariantCulture);
                default: return v.ToString();
            }
        }

        private static object Ertekke(string s, Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(string)) return s;
            if (t == typeof(DateTime)) return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Unspecified);
            if (t == typeof(bool)) return XmlConvert.ToBoolean(s);
            if (t.IsEnum) return Enum.Parse(t, s);
            return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
        }
    }
}
