// Stand-in for the gaming platform's server: the in-memory store behind every generic call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace GameServer
{
    /// <summary>
    /// Keeps the transport objects that calls send, per kind (the noun of the method name, e.g.
    /// "Promotion" for setPromotion), and answers reads and removals from them.
    /// </summary>
    public class ObjectStore
    {
        private readonly Dictionary<string, List<object>> kinds = new Dictionary<string, List<object>>();
        private readonly IDictionary<string, string> aliases;
        // The id whose record an object of the data file is, where it names no one itself (a player's rummy sessions).
        private readonly ConditionalWeakTable<object, string> owners = new ConditionalWeakTable<object, string>();

        public ObjectStore(IDictionary<string, string> aliases)
        {
            this.aliases = aliases;
        }

        // A noun that starts with an alias names the kind it stands for (with the rest of the noun).
        private string Resolve(string noun)
        {
            var alias = aliases.Keys.FirstOrDefault(key => noun.StartsWith(key, StringComparison.Ordinal));
            return alias == null ? noun : aliases[alias] + noun.Substring(alias.Length);
        }

        /// <summary>
        /// Stores each object under the kind, giving it a new id when it has none, and updating
        /// a kept object of the same kind with the same id (Merge); for a client's call (wherever)
        /// through an alias, the kept objects of that id and type under other kinds are that object
        /// too and are updated. Returns the object as kept.
        /// </summary>
        public object Put(string kind, object obj, bool wherever = false)
        {
            wherever &= Resolve(kind) != kind;
            kind = Resolve(kind);
            if (!kinds.TryGetValue(kind, out var list))
                kinds[kind] = list = new List<object>();
            var idField = IdField(obj.GetType());
            if (idField != null && string.IsNullOrEmpty(Key(idField.GetValue(obj) as TGuid)?.Trim('0')))
                idField.SetValue(obj, new TGuid { value = Guid.NewGuid().ToString("N") });
            var id = IdOf(obj);
            object elsewhere = null;
            if (wherever && id != null)
                foreach (var other in kinds.Values.Where(other => other != list))
                    for (var i = 0; i < other.Count; i++)
                        if (IdOf(other[i]) == id && other[i].GetType() == obj.GetType())
                            elsewhere = other[i] = Merge(other[i], obj);
            var index = id == null ? -1 : list.FindIndex(kept => IdOf(kept) == id);
            if (index >= 0)
                return list[index] = Merge(list[index], obj);
            if (elsewhere != null)
                return elsewhere;
            list.Add(obj);
            return obj;
        }

        /// <summary>
        /// The kept object updated by the one sent of its type: each field sent replaces the kept
        /// value, and one left null keeps it, but for a link that the user picks (a TGuid named
        /// ...Id: a windfall's jackpotId), which the client sends null when cleared; an identifiable
        /// object it holds (alone or in an array) with the id of one the kept object holds there
        /// updates that one the same way, and one of no id (a promotional code's limits) replaces it.
        /// An object of another type replaces the kept one.
        /// </summary>
        private static object Merge(object kept, object sent)
        {
            if (kept.GetType() != sent.GetType())
                return sent;
            foreach (var field in sent.GetType().GetFields())
            {
                var value = field.GetValue(sent);
                if (value == null && (field.FieldType != typeof(TGuid) || !field.Name.EndsWith("Id", StringComparison.Ordinal)))
                    continue;
                var held = field.GetValue(kept) is Array array ? array.Cast<object>().ToList() : new List<object> { field.GetValue(kept) };
                object Update(object item) => held.FirstOrDefault(old => old != null && old.GetType() == item?.GetType()
                    && IdOf(old) != null && IdOf(old) == IdOf(item)) is object match ? Merge(match, item) : item;
                if (value is Array items)
                    for (var i = 0; i < items.Length; i++)
                        items.SetValue(Update(items.GetValue(i)), i);
                field.SetValue(kept, value is Array ? value : Update(value));
            }
            return kept;
        }

        /// <summary>
        /// Objects of the kind that the read's noun names (getPromotionForEdit, listMedals and
        /// getNewsList read the kinds Promotion, Medal and News), of the given type, and, when ids
        /// are given, only those with one of them in a TGuid field of their own, and those that name
        /// no one (the one record of its kind, such as a player's tax figures or a user's wallets).
        /// </summary>
        public List<object> Find(string noun, Type type, ICollection<string> ids)
        {
            noun = Resolve(noun);
            var objects = kinds
                .Where(k => Names(noun, k.Key))
                .SelectMany(k => k.Value.Where(type.IsInstanceOfType))
                .ToList();
            // A read for one use (getCurrencyExchangeRatesForCalculation) with objects kept for that
            // use answers only objects of their types (the rates, not the rate settings it also names).
            if (Regex.IsMatch(noun, "For[A-Z]") && kinds.TryGetValue(noun, out var forUse) && forUse.Count > 0)
                objects = objects.Where(obj => forUse.Any(kept => kept.GetType() == obj.GetType())).ToList();
            if (ids.Count == 0)
                return objects;
            objects = objects.Where(obj => NamesNoOne(obj) || GuidsOf(obj).Any(ids.Contains)
                || owners.TryGetValue(obj, out var owner) && ids.Contains(owner)).ToList();
            // A read by id (getPokerTableGroupSettingsById) finds the object of that id whatever its kind.
            if (objects.Count == 0 && noun.EndsWith("ById", StringComparison.Ordinal))
                objects = kinds.Values.SelectMany(list => list)
                    .Where(obj => type.IsInstanceOfType(obj) && ids.Contains(IdOf(obj))).ToList();
            return objects;
        }

        // No id of its own, no identifiable object held and no TGuid field named as an id
        // (...Id, ...Guid): its other TGuid fields (a wallet, a status) name no one.
        private static bool NamesNoOne(object obj)
        {
            return !GuidsOf(obj).Any() || IdField(obj.GetType()) == null && !obj.GetType().GetFields().Any(f =>
                f.GetValue(obj) is TIdentifiableTransportObject || f.FieldType == typeof(TGuid) && Regex.IsMatch(f.Name, "(Id|Guid)$"));
        }

        /// <summary>Keeps the object as a record of the given id (the data file's owner).</summary>
        public void Own(object obj, TGuid owner)
        {
            owners.Add(obj, Key(owner));
        }

        /// <summary>
        /// Forgets the kept objects of the kind of one type that has no id field: such objects (a
        /// settings record, a list of limits) are stored again as a whole by each call that sends
        /// them.
        /// </summary>
        public void ClearUnidentified(string kind, Type type)
        {
            kind = Resolve(kind);
            if (IdField(type) == null && kinds.TryGetValue(kind, out var list))
                list.RemoveAll(kept => kept.GetType() == type);
        }

        /// <summary>
        /// Sets, on the kept objects (or the objects they hold) whose id is one of the given, and on
        /// a kept record of no id of its own that holds one (a bot's summary, named by its person),
        /// the fields that the values' names name: "status" for status or statusGuid, "enabled" for
        /// enable, "alias" for newAlias.
        /// </summary>
        public void Set(ICollection<string> ids, IDictionary<string, object> values)
        {
            foreach (var obj in kinds.Values.SelectMany(list => list).SelectMany(kept => Named(kept, ids)))
                foreach (var value in values)
                {
                    var name = Regex.Replace(Regex.Replace(value.Key, "(Guid|Id)s?$", ""), "^new(?=[A-Z])", "");
                    var fields = obj.GetType().GetFields().Where(f =>
                        value.Value == null ? !f.FieldType.IsValueType : f.FieldType.IsInstanceOfType(value.Value)).ToList();
                    // "selected" sets the field selection: the same stem when no name starts so;
                    // else a field that ends with the name ("status" sets botStatus).
                    var field = fields.FirstOrDefault(f => f.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase) && f.Name.Length <= name.Length + 1)
                        ?? fields.FirstOrDefault(f => Stem(f.Name) == Stem(name))
                        ?? fields.FirstOrDefault(f => name.Length > 0 && f.Name.EndsWith(char.ToUpperInvariant(name[0]) + name.Substring(1), StringComparison.Ordinal));
                    field?.SetValue(obj, value.Value);
                }
        }

        // An enabled object is an active one: "enable" and "enabled" have the stem of "active".
        private static string Stem(string name)
        {
            return Regex.Replace(Regex.Replace(name.ToLowerInvariant(), "^enabled?$", "active"), "(ed|ion)$", "");
        }

        /// <summary>Removes, whatever their kind, the objects whose id is one of the given.</summary>
        public int Remove(ICollection<string> ids)
        {
            return kinds.Values.Sum(list => list.RemoveAll(obj => ids.Contains(IdOf(obj))));
        }

        /// <summary>The id of a transport object: its TGuid field named guid or id, as a Key.</summary>
        public static string IdOf(object obj)
        {
            return Key(IdField(obj.GetType())?.GetValue(obj) as TGuid);
        }

        /// <summary>
        /// An id as 32 lower-case hex digits, so that "0000-…-0003", "{…}" and "3" name the same
        /// id, as they do for the client; null for none.
        /// </summary>
        public static string Key(TGuid guid)
        {
            return guid?.value?.Replace("-", "").Trim().TrimStart('{').TrimEnd('}').ToLowerInvariant().PadLeft(32, '0');
        }

        private static FieldInfo IdField(Type type)
        {
            return new[] { "guid", "id" }.Select(type.GetField)
                .FirstOrDefault(f => f != null && f.FieldType == typeof(TGuid));
        }

        // Of the kept object and the objects it holds, those whose id is one of the given, and the kept
        // record itself when it has no id of its own and holds one of them (a bot's summary).
        private static IEnumerable<object> Named(object kept, ICollection<string> ids)
        {
            var named = WithHeld(kept).Where(obj => ids.Contains(IdOf(obj))).ToList();
            return IdOf(kept) == null && named.Count > 0 ? named.Prepend(kept) : named;
        }

        // The object and the identifiable objects it holds (a summary's affiliate).
        private static IEnumerable<object> WithHeld(object obj)
        {
            return new[] { obj }.Concat(obj.GetType().GetFields()
                .Select(f => f.GetValue(obj)).OfType<TIdentifiableTransportObject>());
        }

        // Its own TGuid fields and the ids of the identifiable objects it holds (a summary's person).
        private static IEnumerable<string> GuidsOf(object obj)
        {
            return obj.GetType().GetFields()
                .Select(f => f.GetValue(obj))
                .Select(v => v is TIdentifiableTransportObject held ? held.guid : v as TGuid)
                .Select(Key)
                .Where(v => v != null);
        }

        // The noun names the kind itself, its plural, a list of it, or it for some use or by some key.
        private static bool Names(string noun, string kind)
        {
            var stem = kind.EndsWith("s") ? kind.Substring(0, kind.Length - 1) : kind;
            return noun.StartsWith(stem, StringComparison.OrdinalIgnoreCase)
                && Regex.IsMatch(noun.Substring(stem.Length), "^(e?s)?(List|For[A-Z].*|By[A-Z].*)?$");
        }
    }
}
