/*
 * Builds at runtime a class named after the interface with a "Proxy" suffix. The class derives
 * from RPCProxy and implements the interface. Each generated method packs its arguments into an
 * object array and calls RPCProxy.Invoke with the name "Interface.Method". The assembly is saved
 * to the writable data directory, read back as bytes and then deleted, so only the bytes leave
 * this method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;

using Dorvetec.ServiceProvider;
using Dorvetec.Terminal;

namespace Dorvetec.RPC
	{
	class ProxyBuilder
		{		
		public byte[] BuildFor(Type iface)
			{				
			string fileName = iface.FullName + ".dll";		
			AssemblyName asmName = new AssemblyName(iface.FullName);
			AssemblyBuilder asm = AppDomain.CurrentDomain.DefineDynamicAssembly(asmName, AssemblyBuilderAccess.Save, DorvetecEnv.WritableDataDir);
			ModuleBuilder mod = asm.DefineDynamicModule(asmName.Name, fileName);
			TypeBuilder cls = mod.DefineType("Dorvetec.Terminal."+iface.Name+"Proxy", TypeAttributes.Public, typeof(RPCProxy), new Type[] {iface});
						
			// GetMethods on an interface leaves out the members of the interfaces it extends, so
			// those are collected from each of them.
			List<MethodInfo> methods = new List<MethodInfo>(iface.GetMethods());
			foreach(Type ifax in iface.GetInterfaces())
				{
				methods.AddRange(ifax.GetMethods());
				}

			foreach(MethodInfo met in methods)
				{
				ParameterInfo[] parms = met.GetParameters();
					
				Type[] types = new Type[parms.Length];
				for(int i=0; i<types.Length; i++)
					types[i] = parms[i].ParameterType;					
					
				// FamANDAssem and Family OR together to the same access bits as Public, so the
				// methods are public virtuals that can implement the interface members.
				MethodBuilder mb = cls.DefineMethod(met.Name, MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.Virtual | MethodAttributes.HideBySig, met.ReturnType, types);
				ILGenerator ilg = mb.GetILGenerator();

				LocalBuilder arr = ilg.DeclareLocal(typeof(object).MakeArrayType());
				MethodInfo invoke = typeof(RPCProxy).GetMethod("Invoke", BindingFlags.Instance | BindingFlags.NonPublic);
					
				ilg.Emit(OpCodes.Ldc_I4, parms.Length);
				ilg.Emit(OpCodes.Newarr, typeof(object));
				ilg.Emit(OpCodes.Stloc, arr);
				for(int i=0; i<parms.Length; i++)
					{
					ilg.Emit(OpCodes.Ldloc, arr);
					ilg.Emit(OpCodes.Ldc_I4, i);
					// Argument 0 is the proxy instance, so parameter i is at i + 1.
					ilg.Emit(OpCodes.Ldarg, (short)(i + 1));
					if(parms[i].ParameterType.IsValueType)
						ilg.Emit(OpCodes.Box, parms[i].ParameterType);
					ilg.Emit(OpCodes.Stelem_Ref);
					}
					
				ilg.Emit(OpCodes.Ldarg_0);
				ilg.Emit(OpCodes.Ldstr, iface.Name + "." + met.Name);
				ilg.Emit(OpCodes.Ldloc, arr);
				ilg.EmitCall(OpCodes.Call, invoke, null);
				// For void methods the object Invoke returns is dropped. Otherwise it is cast to
				// the declared return type, and value types are also unboxed.
				if(met.ReturnType == typeof(void))
					ilg.Emit(OpCodes.Pop);
				else
					{
					ilg.Emit(OpCodes.Castclass, met.ReturnType);
					if(met.ReturnType.IsValueType)
						ilg.Emit(OpCodes.Unbox_Any, met.ReturnType);
					}
				ilg.Emit(OpCodes.Ret);
				}
			cls.CreateType();				
			asm.Save(fileName);
			byte[] data = File.ReadAllBytes(DorvetecEnv.WritableDataDir + fileName);
			File.Delete(DorvetecEnv.WritableDataDir + fileName);
			return data;
			}
		}
	}
