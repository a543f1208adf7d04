/*
 * Generates a subclass at runtime for each record type that a MetaBuilder describes, and creates
 * instances through cached compiled factories. BuildAsync stores one build task per expanded type
 * in a static cache. DoBuild gets the Meta, defines a subclass of meta.type in one shared dynamic
 * module, and emits into it a constructor, a Load method, the abstract properties and a set of
 * index-based accessors. Load fills the object graph from an IRow through EmitFiller, which
 * recurses into inline objects and into records joined in the same row. GetColumnIndex,
 * GetColumnName, GetType, Get, Set and GetSize all follow one column numbering, so a change to one
 * emitter's field order must be made in all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;
using System.Reflection.Emit;
using Dorvetec.ServiceProvider;
using System.Diagnostics;
using System.Threading;

namespace Dorvetec.Persistence
{
    /// <summary>
    /// All caches and the dynamic module are static, so every RecordBuilder instance sees the types
    /// and factories that any other instance has produced.
    /// </summary>
    internal class RecordBuilder
    {
        /// <summary>
        /// Names the dynamic assembly and its module, and is the namespace prefix given to every
        /// generated type name.
        /// </summary>
        internal const string DYNAMIC_ASSEMBLY = "Dorvetec.PersistenceService.Dynamic";

        /// <summary>
        /// Keyed by the expanded type that BuildAsync receives. The stored task is handed to every
        /// later caller, so callers asking for the same type share one build.
        /// </summary>
        private static Dictionary<Type, Task<GeneratedType>> typeCache = new Dictionary<Type, Task<GeneratedType>>();
        /// <summary>
        /// Compiled creation delegates keyed by the exact type passed to New, filled the first time
        /// each type is requested.
        /// </summary>
        private static Dictionary<Type, ConstructorDelegate> constructorCache = new Dictionary<Type, ConstructorDelegate>();

        
        /// <summary>
        /// Supplies the Meta that drives every Emit step in DoBuild.
        /// </summary>
        private MetaBuilder metaBuilder;

        /// <summary>
        /// Signature of the compiled parameterless factories kept in constructorCache.
        /// </summary>
        private delegate IRecord ConstructorDelegate();

        static private AssemblyName aname = new AssemblyName(RecordBuilder.DYNAMIC_ASSEMBLY);

        /// <summary>
        /// Run-only builder, created once when the class is first used; every generated type is
        /// defined in its single module.
        /// </summary>
        static private AssemblyBuilder abuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(RecordBuilder.aname, AssemblyBuilderAccess.Run);

        static private ModuleBuilder mbuilder = RecordBuilder.abuilder.DefineDynamicModule(RecordBuilder.aname.Name);

        public RecordBuilder(MetaBuilder metaBuilder)
        {
            this.metaBuilder = metaBuilder;
        }

        /// <summary>
        /// Exposes the shared builder as an Assembly, so callers can resolve generated types from
        /// it.
        /// </summary>
        internal System.Reflection.Assembly DynamicAssembly
        {
            get { return RecordBuilder.abuilder; }
        }

        /// <summary>
        /// Returns a new instance of type through a compiled newobj delegate that is emitted on the
        /// first request for that type. The type needs a public parameterless constructor, and its
        /// instances must be IRecord. Every later call reuses the cached delegate instead of going
        /// through reflection.
        /// </summary>
        public IRecord New(Type type)
        {
            lock (this)
            {
                ConstructorDelegate cdel;

                if (!RecordBuilder.constructorCache.TryGetValue(type, out cdel))
                {
                    ConstructorInfo cinfo = type.GetConstructor(Type.EmptyTypes);
                    // The owner typeof(RecordBuilder) attaches the dynamic method to this class;
                    // its declared return type is the record type itself.
                    DynamicMethod method = new DynamicMethod("Create" + type.Name, type, null, typeof(RecordBuilder));
                    ILGenerator il = method.GetILGenerator();
                    il.Emit(OpCodes.Newobj, cinfo);
                    il.Emit(OpCodes.Ret);
                    cdel = (ConstructorDelegate)method.CreateDelegate(typeof(ConstructorDelegate));

                    RecordBuilder.constructorCache[type] = cdel;
                }

                // The delegate is invoked inside the lock, so the record's constructor also runs
                // while the lock is held.
                return cdel();
            }
        }

        /// <summary>
        /// Blocking form of BuildAsync: it waits for the cached task and returns only the generated
        /// subclass.
        /// </summary>
        public Type Build(Type type)
        {            
            return BuildAsync(type).Result.type;
        }

        /// <summary>
        /// The type is expanded before the lookup, so every request that expands to the same type
        /// shares one cache entry. The check and the insert both happen under the lock, so a second
        /// caller for a type gets the task stored by the first caller and starts no build of its
        /// own.
        /// </summary>
        public Task<GeneratedType> BuildAsync(Type type)
        {
            type = type.Expand();

            lock (this)
            {
                if (!RecordBuilder.typeCache.ContainsKey(type))
                    RecordBuilder.typeCache[type] = Parallel.DoSynchronous<Type, GeneratedType>(this.DoBuild, type);

                return RecordBuilder.typeCache[type];
            }
        }

        /// <summary>
        /// Defines a public Serializable subclass of meta.type, named from DYNAMIC_ASSEMBLY plus
        /// the source full name, adds each member, and then calls CreateType. Example: the source
        /// type Shop.Order yields Dorvetec.PersistenceService.Dynamic.Shop.Order.
        /// </summary>
        private GeneratedType DoBuild(Type type)
        {                        
            Meta meta       = this.metaBuilder.Build(type);
            GeneratedType gt = new GeneratedType();
            gt.backingFields = new Dictionary<string, FieldInfo>();

            TypeBuilder tbuilder = RecordBuilder.mbuilder.DefineType(DYNAMIC_ASSEMBLY+"." + type.FullName, TypeAttributes.Public, meta.type);
            var sattrCInfo  = typeof(SerializableAttribute).GetConstructor(Type.EmptyTypes);
            tbuilder.SetCustomAttribute(new CustomAttributeBuilder(sattrCInfo, new object[0]));
            
            // All members must be added before CreateType below, because a TypeBuilder takes no
            // new members once it has been created.
            this.EmitConstructor(tbuilder, meta);
            this.EmitLoad(tbuilder, meta);           
            this.EmitProperties(tbuilder, meta);
            this.EmitGetColumnIndex(tbuilder, meta);
            this.EmitGetColumnName(tbuilder, meta);
            this.EmitGetType(tbuilder, meta);
            this.EmitGet(tbuilder, meta, gt);
            this.EmitSet(tbuilder, meta, gt);
            this.EmitGetSize(tbuilder, meta);
                       
            gt.type = tbuilder.CreateType();

            return gt;
        }
      
        /// <summary>
        /// Calls to these three methods are removed at every call site unless DEBUG_EMIT is
        /// defined, and their bodies are empty, so they never change the emitted IL.
        /// </summary>
        [Conditional("DEBUG_EMIT")]
        private void Mark(ILGenerator g, string desc)
        {            
        }

        [Conditional("DEBUG_EMIT")]
        private void IncIndent()
        {
            
        }

        [Conditional("DEBUG_EMIT")]
        private void DecIndent()
        {
            
        }
        

        /// <summary>
        /// When a field lives inside inline objects, this emits getter calls that lead from the
        /// value on the stack to the innermost owner, and it replaces method with that owner's
        /// accessor. Owners are collected from the inside out and inserted at the front of the
        /// list, so they are emitted from the outside in. Example: for Street owned by Address,
        /// which is owned by Contact, the list is [Contact, Address], the IL reads
        /// this.Contact.Address, and method becomes Address's get_Street or set_Street.
        /// </summary>
        private void WalkInlines(System.Reflection.Emit.ILGenerator il, IField field, bool getter, ref MethodInfo method)
        {
            if (field.inlineOwner == null)
                return;

            List<Field> flds = new List<Field>();
            for (var of = field.inlineOwner; of != null; of = of.inlineOwner)
            {
                flds.Insert(0, of);
            }

            foreach (var f in flds)
            {
                il.EmitCall(System.Reflection.Emit.OpCodes.Callvirt, f.prop.GetGetMethod(), null);
            }

            // The accessor is looked up by the get_ or set_ name on the innermost owner's type,
            // because that object is the one left on the stack.
            method = field.inlineOwner.type.GetMethod((getter ? "get_" : "set_")+field.name);
        }


        /// <summary>
        /// Emits the public parameterless constructor. It first creates the top-level inline
        /// objects, then stores the declared default values, and only then calls the base
        /// constructor.
        /// </summary>
        protected virtual void EmitConstructor(TypeBuilder type, Meta meta)
        {
            ConstructorBuilder cbuilder = type.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, Type.EmptyTypes);
            ILGenerator il              = cbuilder.GetILGenerator();
            

            // Only top-level inlines (owner -1) are created here, each as a new instance stored
            // through its setter. A nested inline reaches its owner through WalkInlines getters,
            // so its outer inline must appear earlier in meta.inlines or that getter finds nothing
            // assigned.
            foreach (var f in meta.inlines)
            {
                if (f.owner != -1)
                    continue;

                var ft = f.type;

                il.Emit(OpCodes.Ldarg_0);
                var m = f.prop.GetSetMethod();
                WalkInlines(il, f, false, ref m);


                il.Emit(OpCodes.Newobj, ft.GetConstructor(Type.EmptyTypes));
                il.EmitCall(OpCodes.Callvirt, m, null);
            }

            // Only fields with a non-null defaultvalue are handled. The value is baked into the IL
            // as a constant after it is converted to the field's type.
            foreach (var f in meta.fields)
            {
                if (f.owner != -1)
                    continue;

                if (f.defaultvalue != null)
                {
                    il.Emit(OpCodes.Ldarg_0);
                    var m = f.prop.GetSetMethod();
                    WalkInlines(il, f, false, ref m);

                    object val = f.defaultvalue;

                    // Int32 and Boolean are pushed as 32-bit integers, so a default of true
                    // becomes 1. Enums and the other types are handled by the chain below.
                    if (f.type == typeof(Int32) || f.type == typeof(Boolean)) il.Emit(OpCodes.Ldc_I4, val.To<int>());

                    if (f.type.IsEnum) il.Emit(OpCodes.Ldc_I4, val.To<int>());
                    else if (f.type == typeof(Int64)) il.Emit(OpCodes.Ldc_I8, val.To<long>());
                    else if (f.type == typeof(Single)) il.Emit(OpCodes.Ldc_R4, val.To<float>());
                    else if (f.type == typeof(Double)) il.Emit(OpCodes.Ldc_R8, val.To<double>());
                    else if (f.type == typeof(String)) il.Emit(OpCodes.Ldstr, val.To<string>());
                    else if (f.type == typeof(Decimal))
                    {
                        // Rebuilds the decimal from its GetBits words using decimal(lo, mid, hi,
                        // isNegative, scale). The scale sits in bits 16 and up of the last word.
                        // Example: 1.25M gives lo 125, mid 0, hi 0, flag 0 and scale 2.
                        var o      = val.To<decimal>();
                        var bits   = decimal.GetBits(o);
                        il.Emit(OpCodes.Ldc_I4, bits[0]);
                        il.Emit(OpCodes.Ldc_I4, bits[1]);
                        il.Emit(OpCodes.Ldc_I4, bits[2]);
                        il.Emit(OpCodes.Ldc_I4, o < 0M ? 1 : 0);
                        il.Emit(OpCodes.Ldc_I4, bits[3] >> 16);

                        il.Emit(OpCodes.Newobj, typeof(decimal).GetConstructor(new Type[] {typeof(int), typeof(int), typeof(int), typeof(bool), typeof(byte)}));
                    }

                    // The stack holds the target reached through WalkInlines and then the value,
                    // so the setter stores the default on that object.
                    il.EmitCall(OpCodes.Callvirt, m, null);                    
                }            
            }

            // The base constructor is called last, so its code already sees the inline objects and
            // the defaults. Non-public flags are included so that a protected or internal base
            // constructor is also accepted.
            var ctor = meta.type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, ctor);

            il.Emit(OpCodes.Ret);
        }
             

        /// <summary>
        /// Emits Load(IPersistence, IRow). It pushes this as the fill target and lets EmitFiller
        /// assign the top-level members (owner -1, no inline owner). EmitFiller leaves that target
        /// on the stack, so it is popped before returning.
        /// </summary>
        protected virtual void EmitLoad(TypeBuilder type, Meta meta)
        {
            MethodBuilder method    = type.DefineMethod("Load", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(void), new Type[]{typeof(IPersistence), typeof(IRow), });
            ILGenerator il          = method.GetILGenerator();

            il.Emit(OpCodes.Ldarg_0);
            EmitFiller(il, meta, -1, null);
            il.Emit(OpCodes.Pop);
            il.Emit(OpCodes.Ret);
        }


                
        /// <summary>
        /// Emits GetColumnIndex(string) as a chain of string comparisons. The numbering is shared
        /// with the other accessors: first the own fillable fields and inlines, then the fillable
        /// inherited fields, then the own skipfill fields. Example: 3 own fields, 2 inherited
        /// fields and 1 skipfill field get indices 0-2, 3-4 and 5.
        /// </summary>
        protected virtual void EmitGetColumnIndex(TypeBuilder type, Meta meta)
        {

            MethodInfo strEq                = typeof(string).GetMethod("Equals", new Type[]{typeof(string)});
            MethodBuilder method            = type.DefineMethod("GetColumnIndex", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(int), new Type[]{typeof(string)});
            ILGenerator il                  = method.GetILGenerator();
            int idx                         = 0;

            // First group, numbered from 0: top-level fields followed by inlines, leaving out
            // skipfill. Each entry matches both its name and its paramname.
            foreach (var f in meta.fields.Concat(meta.inlines))
            {
                if (f.owner != -1)
                    continue;

                if (f.skipfill)
                    continue;            


                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldstr, f.name);
                il.EmitCall(OpCodes.Call, strEq, null);
                il.Emit(OpCodes.Brfalse_S, next);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                // The second comparison is emitted only when paramname differs from name; both
                // names return the same index.
                if (f.paramname != f.name)
                {
                    Label next2 = il.DefineLabel();
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Ldstr, f.paramname);
                    il.EmitCall(OpCodes.Call, strEq, null);
                    il.Emit(OpCodes.Brfalse_S, next2);
                    il.Emit(OpCodes.Ldc_I4, idx);
                    il.Emit(OpCodes.Ret);
                    il.MarkLabel(next2);
                }

                idx++;
            }

            // Inherited fields continue the numbering where the first group ended. The owner is
            // not checked for these.
            foreach (var f in meta.inheridedFields)
            {
                if (f.skipfill)
                    continue;

                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldstr, f.name);
                il.EmitCall(OpCodes.Call, strEq, null);
                il.Emit(OpCodes.Brfalse_S, next);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                if (f.paramname != f.name)
                {
                    Label next2 = il.DefineLabel();
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Ldstr, f.paramname);
                    il.EmitCall(OpCodes.Call, strEq, null);
                    il.Emit(OpCodes.Brfalse_S, next2);
                    il.Emit(OpCodes.Ldc_I4, idx);
                    il.Emit(OpCodes.Ret);
                    il.MarkLabel(next2);
                }

                idx++;
            }


            // Own skipfill fields come last, and only their name is compared.
            foreach (var f in meta.fields)
            {
                if (f.owner != -1)
                    continue;

                if (!f.skipfill)
                    continue;
            

                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldstr, f.name);
                il.EmitCall(OpCodes.Call, strEq, null);
                il.Emit(OpCodes.Brfalse_S, next);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }

            // idx is reset because this pass maps dbname onto the first group's numbers again.
            // Entries without a dbname still advance idx, so the numbers stay aligned. Since the
            // earlier comparisons are emitted first, a dbname equal to a name already checked is
            // resolved by those earlier comparisons.
            idx         = 0;
            foreach (var f in meta.fields.Concat(meta.inlines))
            {
                if (f.owner != -1)
                    continue;
                
                if (f.skipfill)
                    continue;             

                if (f.dbname == null)
                {
                    idx++;
                    continue;
                }

                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldstr, f.dbname);
                il.EmitCall(OpCodes.Call, strEq, null);
                il.Emit(OpCodes.Brfalse_S, next);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }


            // When nothing matches, an ArgumentOutOfRangeException is thrown with the requested
            // name as its paramName and a fixed message.
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Ldstr, "Nie znaleziono pola");
            il.Emit(OpCodes.Newobj, typeof(ArgumentOutOfRangeException).GetConstructor(new Type[] { typeof(string), typeof(string) }));
            il.Emit(OpCodes.Throw);
        }

        /// <summary>
        /// Emits GetColumnName(int), the reverse of GetColumnIndex over the three groups. It
        /// returns paramname for the first two groups and name for skipfill fields. Any other index
        /// throws IndexOutOfRangeException.
        /// </summary>
        protected virtual void EmitGetColumnName(TypeBuilder type, Meta meta)
        {                        
            MethodBuilder method    = type.DefineMethod("GetColumnName", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(string), new Type[] { typeof(int) });
            ILGenerator il          = method.GetILGenerator();
            int idx                 = 0;

            foreach (var f in meta.fields.Concat(meta.inlines))
            {
                if (f.owner != -1)
                    continue;

                if (f.skipfill)
                    continue;

                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, idx);
                // Bne_Un jumps to the next case when the argument differs from idx, so each field
                // becomes one compare-and-return block.
                il.Emit(OpCodes.Bne_Un, next);

                il.Emit(OpCodes.Ldstr, f.paramname);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }

            foreach (var f in meta.inheridedFields)
            {
                if (f.skipfill)
                    continue;

                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Bne_Un, next);

                il.Emit(OpCodes.Ldstr, f.paramname);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }


            foreach (var f in meta.fields)
            {
                if (f.owner != -1)
                    continue;

                if (!f.skipfill)
                    continue;

                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Bne_Un, next);

                il.Emit(OpCodes.Ldstr, f.name);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }


            
            il.Emit(OpCodes.Newobj, typeof(System.IndexOutOfRangeException).GetConstructor(Type.EmptyTypes));        
            il.Emit(OpCodes.Throw);
        }
        
        /// <summary>
        /// Emits GetType(int), which returns the declared type of the field at an index through
        /// ldtoken and Type.GetTypeFromHandle, using the same three groups and the same numbering.
        /// </summary>
        protected virtual void EmitGetType(TypeBuilder type, Meta meta)
        {
            ILGenerator il              = null;
            MethodBuilder mbuilder      = null;
            MethodInfo getTypeFromHandle = typeof(Type).GetMethod("GetTypeFromHandle");
            int idx                     = 0;

            mbuilder = type.DefineMethod("GetType", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(System.Type), new Type[]{typeof(int)});
            il = mbuilder.GetILGenerator();

            foreach (var f in meta.fields.Concat(meta.inlines))
            {
                if (f.owner != -1)
                    continue;

                if (f.skipfill)
                    continue;             

                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Bne_Un, next);
                il.Emit(OpCodes.Ldtoken, f.type);
                il.EmitCall(OpCodes.Call, getTypeFromHandle, null);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }

            foreach (var f in meta.inheridedFields)
            {
                if (f.skipfill)
                    continue;

                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Bne_Un, next);
                il.Emit(OpCodes.Ldtoken, f.type);
                il.EmitCall(OpCodes.Call, getTypeFromHandle, null);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }

            foreach (var f in meta.fields)
            {
                if (f.owner != -1)
                    continue;

                if (!f.skipfill)
                    continue;

                Label next = il.DefineLabel();
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Bne_Un, next);
                il.Emit(OpCodes.Ldtoken, f.type);
                il.EmitCall(OpCodes.Call, getTypeFromHandle, null);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }



            il.Emit(OpCodes.Newobj, typeof(IndexOutOfRangeException).GetConstructor(Type.EmptyTypes));
            il.Emit(OpCodes.Throw);
        }

        
        /// <summary>
        /// Emits Get(int). It reads the property at an index, walks inline owners where there are
        /// any, and boxes value types so the result fits the object return type.
        /// </summary>
        protected virtual void EmitGet(TypeBuilder type, Meta meta, GeneratedType gt)
        {
            
            ILGenerator il              = null;
            MethodBuilder mbuilder      = null;
            MethodInfo getter           = null;
            int idx = 0;

            mbuilder    = type.DefineMethod("Get", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(object), new Type[] { typeof(int) });
            il          = mbuilder.GetILGenerator();


            
            foreach (var f in meta.fields.Concat(meta.inlines))
            {
                if (f.owner != -1)
                    continue;

                if (f.skipfill)
                    continue;

                
                getter = f.prop.GetGetMethod();

                Label next = il.DefineLabel();
                    
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Bne_Un, next);

                il.Emit(OpCodes.Ldarg_0);
                WalkInlines(il, f, true, ref getter);
                il.EmitCall(OpCodes.Callvirt, getter, null);
                // The getter's return type is checked after WalkInlines, so the boxing matches the
                // accessor that is actually called.
                if (getter.ReturnType.IsValueType) il.Emit(OpCodes.Box, getter.ReturnType);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }

            foreach (var f in meta.inheridedFields)
            {
                if (f.skipfill)
                    continue;

                getter = f.prop.GetGetMethod();

                Label next = il.DefineLabel();

                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Bne_Un, next);

                il.Emit(OpCodes.Ldarg_0);
                WalkInlines(il, f, true, ref getter);
                il.EmitCall(OpCodes.Callvirt, getter, null);
                if (getter.ReturnType.IsValueType) il.Emit(OpCodes.Box, getter.ReturnType);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }


            // A skipfill accessor is found by its get_ name on meta.type and is called directly on
            // this, with no inline walk.
            foreach (var f in meta.fields)
            {
                if (f.owner != -1)
                    continue;

                if (!f.skipfill)
                    continue;

                getter = meta.type.GetMethod("get_"+f.name);

                Label next = il.DefineLabel();

                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Ldc_I4, idx);
                il.Emit(OpCodes.Bne_Un, next);

                il.Emit(OpCodes.Ldarg_0);
                il.EmitCall(OpCodes.Callvirt, getter, null);
                if (getter.ReturnType.IsValueType) il.Emit(OpCodes.Box, getter.ReturnType);
                il.Emit(OpCodes.Ret);
                il.MarkLabel(next);

                idx++;
            }

            

            il.Emit(OpCodes.Newobj, typeof(System.IndexOutOfRangeException).GetConstructor(Type.EmptyTypes));
            il.Emit(OpCodes.Throw);
        }

        /// <summary>
        /// Emits Set(int, object). It converts the boxed value to the setter's parameter type and
        /// stores it, numbering indices the same way as Get.
        /// </summary>
        protected virtual void EmitSet(TypeBuilder type, Meta meta, GeneratedType gt)
        {
            ILGenerator il              = null;
            MethodBuilder mbuilder      = null;
            MethodInfo setter           = null;
            Type testType               = null;
            int idx                     = 0;

            mbuilder = type.DefineMethod("Set", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(void), new Type[] { typeof(int), typeof(object) });
            il = mbuilder.GetILGenerator();

            foreach (var f in meta.fields.Concat(meta.inlines))
            {
                 if (f.owner != -1)
                    continue;

                 if (f.skipfill)
                    continue;
                

                setter = f.prop.GetSetMethod();

                // An own field with no public setter gets no case, so its index falls through to
                // the exception. idx still advances so later indices keep their numbers.
                if (setter != null)
                {
                    Label next = il.DefineLabel();
                    
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Ldc_I4, idx);
                    il.Emit(OpCodes.Bne_Un_S, next);

                    il.Emit(OpCodes.Ldarg_0);
                    WalkInlines(il, f, false, ref setter);
                    il.Emit(OpCodes.Ldarg_2);

                    // The parameter type is read after WalkInlines, so it belongs to the accessor
                    // actually called. Value types are unboxed and reference types cast, so a
                    // value of the wrong type fails at the cast.
                    testType = setter.GetParameters()[0].ParameterType;

                    if (testType.IsValueType) il.Emit(OpCodes.Unbox_Any, testType);
                    else il.Emit(OpCodes.Castclass, testType);

                    il.EmitCall(OpCodes.Callvirt, setter, null);
                    il.Emit(OpCodes.Ret);
                    il.MarkLabel(next);
                }

                idx++;
            }

            foreach (var f in meta.inheridedFields)
            {
                if (f.skipfill)
                    continue;

                setter = f.prop.GetSetMethod();

                // For an inherited field without a public setter, its index is accepted and the
                // call simply returns without storing anything.
                if (setter == null)
                {
                    Label next = il.DefineLabel();
                    
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Ldc_I4, idx);
                    il.Emit(OpCodes.Bne_Un_S, next);
                    il.Emit(OpCodes.Ret);
                    il.MarkLabel(next);
                }
                else
                {
                    Label next = il.DefineLabel();
                    
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Ldc_I4, idx);
                    il.Emit(OpCodes.Bne_Un_S, next);

                    il.Emit(OpCodes.Ldarg_0);
                    WalkInlines(il, f, false, ref setter);
                    il.Emit(OpCodes.Ldarg_2);
                    testType = setter.GetParameters()[0].ParameterType;

                    if (testType.IsValueType) il.Emit(OpCodes.Unbox_Any, testType);
                    else il.Emit(OpCodes.Castclass, testType);

                    il.EmitCall(OpCodes.Callvirt, setter, null);
                    il.Emit(OpCodes.Ret);
                    il.MarkLabel(next);
                }

                idx++;
            }


            foreach (var f in meta.fields)
            {
                if (f.owner != -1)
                    continue;

                if (!f.skipfill)
                    continue;

                // The skipfill setter is found by its set_ name on meta.type, with no inline walk;
                // when it is missing, that index throws.
                setter = meta.type.GetMethod("set_"+f.name);

                if (setter != null)
                {
                    Label next = il.DefineLabel();

                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Ldc_I4, idx);
                    il.Emit(OpCodes.Bne_Un_S, next);

                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldarg_2);
                    testType = setter.GetParameters()[0].ParameterType;
                    if (testType.IsValueType) il.Emit(OpCodes.Unbox_Any, testType);
                    else il.Emit(OpCodes.Castclass, testType);

                    il.EmitCall(OpCodes.Callvirt, setter, null);
                    il.Emit(OpCodes.Ret);
                    il.MarkLabel(next);
                }

                idx++;
            }

            il.Emit(OpCodes.Newobj, typeof(System.IndexOutOfRangeException).GetConstructor(Type.EmptyTypes));
            il.Emit(OpCodes.Throw);
        }                


        /// <summary>
        /// Emits GetSize() as a constant equal to the count of the first two groups. Own skipfill
        /// fields are not counted, even though Get, Set and GetColumnName accept their indices.
        /// Example: 3 own, 2 inherited and 1 skipfill gives 5.
        /// </summary>
        protected virtual void EmitGetSize(TypeBuilder type, Meta meta)
        {
            ILGenerator il              = null;
            MethodBuilder mbuilder      = null;
            int idx                     = 0;


            mbuilder = type.DefineMethod("GetSize", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig, typeof(int), new Type[] {  });
            il = mbuilder.GetILGenerator();
            

            foreach (var f in meta.fields.Concat(meta.inlines))
            {
                 if (f.owner != -1)
                    continue;

                 if (f.skipfill)
                    continue;

                 idx++;
            }

            foreach (var f in meta.inheridedFields)
            {
                if (f.skipfill)
                    continue;

                idx++;
            }

            il.Emit(OpCodes.Ldc_I4, idx);
            il.Emit(OpCodes.Ret);
        }
               
        
        /// <summary>
        /// Expects the target and then the value on the stack. Virtual setters are called with
        /// callvirt and the others with call.
        /// </summary>
        protected virtual void EmitSet(ILGenerator il, PropertyInfo prop)
        {
            var setter = prop.GetSetMethod();
            if (setter.IsVirtual) il.EmitCall(OpCodes.Callvirt, setter, null);
            else il.EmitCall(OpCodes.Call, setter, null);
        }


        /// <summary>
        /// Emits the IL that fills the object on top of the stack from the IRow in argument 2, for
        /// members that match owner and inlineOwner. Each assignment first duplicates the target
        /// and its setter consumes that copy, so the target is still on the stack when the method
        /// finishes. Recursion handles inline objects (inlineOwner set) and joined records (owner
        /// set to their field id).
        /// </summary>
        protected virtual void EmitFiller(ILGenerator il, Meta meta, int owner, Field inlineOwner)
        {
            var getrowidx       = typeof(IRow).GetMethod("Get", new Type[]{typeof(int)});
            var getrowstr       = typeof(IRow).GetMethod("Get", new Type[] { typeof(string) });
            var onLoad          = typeof(RecordBase).GetMethod("OnLoad", new Type[] { typeof(IPersistence), typeof(IRow) });
            var onLoaded        = typeof(RecordBase).GetMethod("OnLoaded", new Type[] { typeof(IPersistence), typeof(IRow) });
            
            
            foreach (var f in meta.fields)
            {
                if (f.owner != owner)
                    continue;

                if (f.inlineOwner != inlineOwner)
                    continue;
                

                // A plain column value is read as f.type: by position dbidx when the meta has no
                // viewquery, otherwise by column alias dbalias.
                if (f.lookup == LookupMethod.EXTERNAL_FIELD)
                {
                    if (String.IsNullOrEmpty(meta.viewquery))
                    {
                        il.Emit(OpCodes.Dup);
                        il.Emit(OpCodes.Ldarg_2);
                        il.Emit(OpCodes.Ldc_I4, f.dbidx);
                        var mi = getrowidx.MakeGenericMethod(f.type);
                        il.EmitCall(OpCodes.Callvirt, mi, null);
                    }
                    else
                    {
                        il.Emit(OpCodes.Dup);
                        il.Emit(OpCodes.Ldarg_2);
                        il.Emit(OpCodes.Ldstr, f.dbalias);
                        var mi = getrowstr.MakeGenericMethod(f.type);
                        il.EmitCall(OpCodes.Callvirt, mi, null);
                    }

                    EmitSet(il, f.prop);                    
                    continue;
                }

                // For reference lookups, the column holds an Int64 id, which MakeID turns into the
                // referenced object.
                if ((f.lookup == LookupMethod.EXTERNAL_OBJ) || (f.lookup == LookupMethod.EXTERNAL_REQ) || (f.lookup == LookupMethod.CACHED_OBJ) || (f.lookup == LookupMethod.CACHED_REQ))
                {
                    var makeID  = typeof(ServicesHelper).GetMethod("MakeID", new Type[] { typeof(Int64) });
                    var prop    = typeof(RecordBase).GetProperty("ParentRecord");
                    var skip    = il.DefineLabel();
                    makeID      = makeID.MakeGenericMethod(f.type);

                      
                    if (String.IsNullOrEmpty(meta.viewquery))
                    {
                        il.Emit(OpCodes.Dup);
                        il.Emit(OpCodes.Ldarg_2);
                        il.Emit(OpCodes.Ldc_I4, f.dbidx);
                        var mi = getrowidx.MakeGenericMethod(typeof(Int64));
                        il.EmitCall(OpCodes.Callvirt, mi, null);

                        // The id is negated on the positional path when there is no associatedKey
                        // and the lookup is EXTERNAL_OBJ or either CACHED kind; the alias path
                        // never negates. Example: a column value of 42 reaches MakeID as -42.
                        if (f.associatedKey == null && (f.lookup == LookupMethod.EXTERNAL_OBJ || f.lookup == LookupMethod.CACHED_OBJ || f.lookup == LookupMethod.CACHED_REQ)) il.Emit(OpCodes.Neg);
                    }
                    else
                    {                        
                        il.Emit(OpCodes.Dup);
                        il.Emit(OpCodes.Ldarg_2);
                        il.Emit(OpCodes.Ldstr, f.dbalias);
                        var mi = getrowstr.MakeGenericMethod(typeof(Int64));
                        il.EmitCall(OpCodes.Callvirt, mi, null);
                    }
                                       

                    // A zero id (NULL column) skips the whole assignment, so the reference stays
                    // null. The two Pops drop the id and the duplicated target, which leaves the
                    // stack as it is at the skip label.
                    {
                        var nonzero = il.DefineLabel();
                        il.Emit(OpCodes.Dup);
                        il.Emit(OpCodes.Brtrue, nonzero);
                        il.Emit(OpCodes.Pop);
                        il.Emit(OpCodes.Pop);
                        il.Emit(OpCodes.Br, skip);
                        il.MarkLabel(nonzero);
                    }

                    // The stack goes from target, target, id to target, target, obj. Then
                    // obj.ParentRecord is set to this record, and obj is stored in f.prop of the
                    // target.
                    il.EmitCall(OpCodes.Call, makeID, null);

                    il.Emit(OpCodes.Dup);
                    il.Emit(OpCodes.Ldarg_0);
                    EmitSet(il, prop);
                    EmitSet(il, f.prop);

                    // Only for CACHED_OBJ, PreCache is called with this record after the reference
                    // has been assigned.
                    if (f.lookup == LookupMethod.CACHED_OBJ)
                    {
                        var preCache = typeof(DynamicHelpers).GetMethod("PreCache");
                        preCache = preCache.MakeGenericMethod(f.type);
                        il.Emit(OpCodes.Ldarg_0);
                        il.EmitCall(OpCodes.Call, preCache, null);
                    }

                    // Both the zero-id path and the assignment path arrive here with only the
                    // target on the stack.
                    il.MarkLabel(skip);
                    continue;
                }

                // A record joined into the same row: it is created only when its id column is
                // non-zero and is filled from the same row.
                if (f.lookup == LookupMethod.INTERNAL_OBJ)
                {
                    var id_col_t    = typeof(Int64);
                    var prop        = typeof(RecordBase).GetProperty("ParentRecord");
                    var skip        = il.DefineLabel();
                    var skip2       = il.DefineLabel();
                    if (String.IsNullOrEmpty(meta.viewquery))
                    {
                        il.Emit(OpCodes.Dup);
                        il.Emit(OpCodes.Ldarg_2);
                        il.Emit(OpCodes.Ldc_I4, f.dbidx);
                        var mi = getrowidx.MakeGenericMethod(id_col_t);
                        il.EmitCall(OpCodes.Callvirt, mi, null);
                    }
                    else
                    {
                        il.Emit(OpCodes.Dup);
                        il.Emit(OpCodes.Ldarg_2);
                        il.Emit(OpCodes.Ldstr, f.dbalias);
                        var mi = getrowstr.MakeGenericMethod(id_col_t);
                        il.EmitCall(OpCodes.Callvirt, mi, null);
                    }

                    // A zero id stores null in the property. A non-zero id jumps to skip, which
                    // builds and fills the nested record.
                    il.Emit(OpCodes.Brtrue, skip);
                    il.Emit(OpCodes.Ldnull);
                    il.Emit(OpCodes.Br, skip2);

                    il.MarkLabel(skip);

                    // The nested record's generated type is built now, while this IL is being
                    // emitted, blocking until it is ready, so that Newobj can reference its
                    // constructor.
                    var mybuilder = Build(f.type);
                    
                    il.Emit(OpCodes.Newobj, mybuilder.GetConstructor(Type.EmptyTypes));
                    il.Emit(OpCodes.Dup);
                    il.Emit(OpCodes.Ldarg_0);
                    EmitSet(il, prop);
                    // OnLoad receives the persistence and the row, and its return value is popped
                    // so the stack again holds target, target, obj.
                    il.Emit(OpCodes.Dup);
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Ldarg_2);
                    il.EmitCall(OpCodes.Callvirt, onLoad, null);
                    il.Emit(OpCodes.Pop);

                    var t2 = f.type.Expand();
                    // Waits under the lock, polling every 100 ms, until the expanded nested type
                    // has a cache entry. Monitor.Wait releases the lock while it waits.
                    lock (this) while (!RecordBuilder.typeCache.ContainsKey(t2)) System.Threading.Monitor.Wait(this, 100);

                    // Recursion with owner f.id fills the fields that belong to the joined record,
                    // from the same row, onto the new object on the stack.
                    EmitFiller(il, meta, f.id, null);
                    il.Emit(OpCodes.Dup);
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Ldarg_2);
                    il.EmitCall(OpCodes.Callvirt, onLoaded, null);

                    // Both paths meet here with target, target and either the new record or null,
                    // which the setter then stores.
                    il.MarkLabel(skip2);
                    EmitSet(il, f.prop);
                    continue;
                }
                
            }


            // Detail lists are set up only on top-level calls whose owner matches. EntitySetHelper
            // for otherType receives the record, the current value of its collection property and
            // the otherKey name.
            var setDetailList = typeof(DynamicHelpers).GetMethod("EntitySetHelper");
            foreach (var f in meta.detailFields)
            {
                if (f.owner == owner && inlineOwner == null)
                {
                    var mi = setDetailList.MakeGenericMethod(f.otherType);

                    il.Emit(OpCodes.Dup);
                    il.Emit(OpCodes.Dup);             
                    il.EmitCall(OpCodes.Callvirt, f.prop.GetGetMethod(), null);                        
                    il.Emit(OpCodes.Ldstr,f.otherKey);
                    il.EmitCall(OpCodes.Call, mi, null);
                }
            }

            // Each matching inline gets a new instance. The recursive call with inlineOwner f
            // fills that instance's fields, and then it is stored on the target.
            foreach (var f in meta.inlines)
            {
                if (f.owner != owner)
                    continue;

                if (f.inlineOwner != inlineOwner)
                    continue;

                il.Emit(OpCodes.Dup);

                Type t = f.type;
                il.Emit(OpCodes.Newobj, t.GetConstructor(Type.EmptyTypes));
                EmitFiller(il, meta, f.owner, f);

                EmitSet(il, f.prop);
            }
        }


        /// <summary>
        /// Implements only abstract top-level fields and inlines; concrete properties are kept from
        /// the base type.
        /// </summary>
        protected virtual void EmitProperties(TypeBuilder tbuilder, Meta meta)
        {
            foreach (var f in meta.fields.Concat(meta.inlines))
            {
                if (f.isabstract && f.owner == -1)
                    this.EmitProperty(tbuilder, f);
            }
        }

        /// <summary>
        /// Implements one property with a public backing field named m_ plus the field name. The
        /// setter is wrapped in change notifications, and the getter is either a plain field read
        /// or a call to a lazy helper.
        /// </summary>
        protected virtual void EmitProperty(TypeBuilder tbuilder, Field field)
        {
            var backFieldBuilder    = tbuilder.DefineField("m_" + field.name, field.type, FieldAttributes.Public);
            var propBuilder         = tbuilder.DefineProperty(field.name, System.Reflection.PropertyAttributes.HasDefault, field.type, Type.EmptyTypes);
            var attr                = MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.SpecialName;
            var getPropMthdBldr     = tbuilder.DefineMethod("get_" + field.name, attr, field.type, Type.EmptyTypes);
            var onPropChanging      = typeof(RecordBase).GetMethod("OnPropertyChanging");
            var onPropChanged       = typeof(RecordBase).GetMethod("OnPropertyChanged");
            


            // -------- set --------

            var setPropMthdBldr = tbuilder.DefineMethod("set_" + field.name, attr, null, new Type[] { field.type });
            var setIL = setPropMthdBldr.GetILGenerator();
            setIL.Emit(OpCodes.Ldarg_0);
            // OnPropertyChanging runs before the store and OnPropertyChanged after it, both with
            // the property name as the argument.
            setIL.Emit(OpCodes.Ldstr, field.name);
            setIL.EmitCall(OpCodes.Callvirt, onPropChanging, null);
            setIL.Emit(OpCodes.Ldarg_0);
            setIL.Emit(OpCodes.Ldarg_1);
            setIL.Emit(OpCodes.Stfld, backFieldBuilder);
            setIL.Emit(OpCodes.Ldarg_0);
            setIL.Emit(OpCodes.Ldstr, field.name);
            setIL.EmitCall(OpCodes.Callvirt, onPropChanged, null);
            setIL.Emit(OpCodes.Ret);

            
            propBuilder.SetSetMethod(setPropMthdBldr);


            // -------- /set --------


            // -------- get --------

            var getIL = getPropMthdBldr.GetILGenerator();


            
            propBuilder.SetGetMethod(getPropMthdBldr);

            
            // For these lookups, the helper receives this and the address of the backing field, so
            // it can read and write the field in place. EXTERNAL_OBJ uses LazyGetterHelper and
            // both CACHED kinds use CachedGetterHelper.
            if (field.lookup == LookupMethod.EXTERNAL_OBJ || field.lookup == LookupMethod.CACHED_OBJ || field.lookup == LookupMethod.CACHED_REQ)
            {
                var dyninject = typeof(DynamicHelpers).GetMethod(field.lookup == LookupMethod.EXTERNAL_OBJ ? "LazyGetterHelper" : "CachedGetterHelper");
                dyninject = dyninject.MakeGenericMethod(field.type);

                getIL.Emit(OpCodes.Ldarg_0);                
                getIL.Emit(OpCodes.Ldarg_0);
                getIL.Emit(OpCodes.Ldflda, backFieldBuilder);
                getIL.EmitCall(OpCodes.Call, dyninject, null);
                getIL.Emit(OpCodes.Ret);
            }
            else
            {
                // Every other lookup kind simply returns the backing field.
                getIL.Emit(OpCodes.Ldarg_0);
                getIL.Emit(OpCodes.Ldfld, backFieldBuilder);
                getIL.Emit(OpCodes.Ret);
            }

            // -------- /get --------

            
        }


        /// <summary>
        /// Calls Save on the shared dynamic assembly builder with the fixed file name
        /// PersistenceCache.dll.
        /// </summary>
        public void SaveAssembly()
        {
            RecordBuilder.abuilder.Save("PersistenceCache.dll");
        }
    }
}
