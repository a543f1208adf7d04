/*
 * Builds, with Reflection.Emit, a class deriving from DynamicDecoder whose
 * TryDecodeStructure(decoder, typeName) creates an object of the named type from a stream of field
 * name/value pairs. It saves the assembly as a file in the writable data directory, reads the
 * bytes back, deletes the file and returns the bytes. For each given type, the emitted code
 * compares the type name and constructs the object. It reads an Int32 counter, then reads one
 * string name and one decoded value per pass, decrementing the counter and looping while it is not
 * zero. Names that match no given type return null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Reflection.Emit;
using Dorvetec.ServiceProvider;
using Dorvetec.Terminal;
using System.IO;
using Dorvetec.Terminal.Protocol;
using Decoder = Dorvetec.Terminal.Protocol.Decoder;

namespace Dorvetec.RPC {
	internal class DecoderBuilder {

		public byte[] BuildFor(Type[] dbos) {

			// Generate IL
			string filename = "decoders.dll";

			AssemblyName an = new AssemblyName("decoders");
			AssemblyBuilder assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(an,
			   AssemblyBuilderAccess.Save, DorvetecEnv.WritableDataDir);
			ModuleBuilder modBuilder = assemblyBuilder.DefineDynamicModule(an.Name, filename);
			TypeBuilder typeBuilder = modBuilder.DefineType("Dorvetec.Terminal.DynamicDecoderImpl",
				TypeAttributes.Public, typeof(Dorvetec.Terminal.DynamicDecoder));
			// Virtual with ReuseSlot, so the emitted method overrides the base TryDecodeStructure.
			MethodBuilder method = typeBuilder.DefineMethod("TryDecodeStructure",
				  MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.ReuseSlot,
				  typeof(object), new Type[] { typeof(Decoder), typeof(string) });
			ILGenerator il = method.GetILGenerator();

			// Dostęp do metod
			MethodInfo cmp = typeof(string).GetMethod("Equals", new Type[] { typeof(string) });
			MethodInfo dInt32 = typeof(Decoder).GetMethod("DecodeInt32");
			MethodInfo dString = typeof(Decoder).GetMethod("DecodeString");
			MethodInfo dObject = typeof(Decoder).GetMethod("Decode");

			// Lokalne
			LocalBuilder lCount = il.DeclareLocal(typeof(int));
			LocalBuilder lFldName = il.DeclareLocal(typeof(string));
			LocalBuilder lFldValue = il.DeclareLocal(typeof(object));

			foreach (Type dbo in dbos) {
				Label next = il.DefineLabel();
				il.Emit(OpCodes.Ldstr, dbo.FullName);
				il.Emit(OpCodes.Ldarg_2);
				il.EmitCall(OpCodes.Call, cmp, null);
				il.Emit(OpCodes.Brfalse, next);

				LocalBuilder ret = il.DeclareLocal(dbo);
				// GetConstructor(Type.EmptyTypes) finds only a public parameterless constructor.
				il.Emit(OpCodes.Newobj, dbo.GetConstructor(Type.EmptyTypes));
				il.Emit(OpCodes.Stloc, ret);

				il.Emit(OpCodes.Ldarg_1);
				il.EmitCall(OpCodes.Callvirt, dInt32, null);
				il.Emit(OpCodes.Stloc, lCount);

				Label loop = il.DefineLabel();
				il.MarkLabel(loop);

				il.Emit(OpCodes.Ldarg_1);
				il.EmitCall(OpCodes.Callvirt, dString, null);
				il.Emit(OpCodes.Stloc, lFldName);

				il.Emit(OpCodes.Ldarg_1);
				il.EmitCall(OpCodes.Callvirt, dObject, null);
				il.Emit(OpCodes.Stloc, lFldValue);

				List<FieldInfo> flds = new List<FieldInfo>();
				// Walking up the base types is needed because GetFields on a derived type does not
				// return private fields declared in its bases. Fields of the most derived type are
				// listed first.
				for (Type dboi = dbo; dboi != null; dboi = dboi.BaseType) {
					FieldInfo[] tflds = dboi.GetFields(BindingFlags.Instance | BindingFlags.Public |
						BindingFlags.NonPublic);
					flds.AddRange(tflds);
				}

				// Przypisz poszczególne pola
				Label fldNext = il.DefineLabel();
				// Each field gets one name comparison. A match stores the value and jumps past the
				// remaining tests, and a value whose name matches no field is dropped.
				foreach (FieldInfo fld in flds) {
					Label labelEq = il.DefineLabel();
					il.Emit(OpCodes.Ldstr, fld.Name);
					il.Emit(OpCodes.Ldloc, lFldName);
					il.EmitCall(OpCodes.Call, cmp, null);
					il.Emit(OpCodes.Brfalse_S, labelEq);

					il.Emit(OpCodes.Ldloc, ret);
					il.Emit(OpCodes.Ldloc, lFldValue);
					// Value types are unboxed and others cast. A decoded value of the wrong type
					// raises InvalidCastException when decoding runs.
					if (fld.FieldType.IsValueType)
						il.Emit(OpCodes.Unbox_Any, fld.FieldType);
					else
						il.Emit(OpCodes.Castclass, fld.FieldType);
					il.Emit(OpCodes.Stfld, fld);

					il.Emit(OpCodes.Br, fldNext);

					il.MarkLabel(labelEq);
				}

				il.MarkLabel(fldNext);


				// Zmniejsz licznik pętli
				il.Emit(OpCodes.Ldloc, lCount);
				il.Emit(OpCodes.Ldc_I4_1);
				il.Emit(OpCodes.Sub);
				il.Emit(OpCodes.Stloc, lCount);
				il.Emit(OpCodes.Ldloc, lCount);
				il.Emit(OpCodes.Brtrue, loop);

				il.Emit(OpCodes.Ldloc, ret);
				il.Emit(OpCodes.Ret);

				il.MarkLabel(next);
			}

			il.Emit(OpCodes.Ldnull);
			il.Emit(OpCodes.Ret);

			typeBuilder.CreateType();
			assemblyBuilder.Save(filename);

			// The path is built by plain concatenation, so WritableDataDir must end with a
			// directory separator.
			byte[] dcode = File.ReadAllBytes(DorvetecEnv.WritableDataDir + filename);
			File.Delete(DorvetecEnv.WritableDataDir + filename);

			return dcode;
		}
	}
}
