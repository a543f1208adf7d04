/*
 * Compiles a function that turns one result row into a value of type T, based on the shape of a
 * selector expression. With a null expression and an IRecord type, the persistence object's
 * non-public ProcessRow<T> is bound directly. Otherwise IL is emitted for a constructor call, an
 * object initializer or a single property. Each shape reads row columns by position through
 * IRow.Get<T>(int).
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

using System.Linq.Expressions;

using Dorvetec.ServiceProvider;

namespace Dorvetec.Persistence.Query {
    internal class SelectorBuilder {
        public static Func<IRow,T> Build<T>(AbstractPersistence p, GenericExpression expression) {
            if (expression == null) {
                if (typeof(IRecord).IsAssignableFrom(typeof(T))) {
                    // Found by name on p's runtime type and closed over T, so that type must
                    // expose a non-public instance ProcessRow with one type parameter.
                    MethodInfo method = p.GetType().GetMethod("ProcessRow", BindingFlags.NonPublic | BindingFlags.Instance);
                    method = method.MakeGenericMethod(typeof(T));
                    return (Func<IRow, T>)Delegate.CreateDelegate(typeof(Func<IRow, T>), p, method);
                }
            }
            Expression body = expression.Body;
            // The true flag lets the emitted code skip visibility checks, so non-public
            // constructors and setters can be called.
            DynamicMethod hello = new DynamicMethod("FillDynamicResult", typeof(T), new Type[] { typeof(IRow) }, true);
            ILGenerator il = hello.GetILGenerator();
            if (body is NewExpression) {
                NewExpression newExpression = (NewExpression)body;
                // Uses the constructor named in the expression, passing column i to parameter i, so
                // column order must match parameter order.
                ConstructorInfo constructorInfo = newExpression.Constructor;
                MethodInfo rowMethod = typeof(IRow).GetMethod("Get", new Type[] { typeof(int) });
                ParameterInfo[] parameterInfos = constructorInfo.GetParameters();
                for (int i = 0; i < parameterInfos.Length; i++) {
                    Type returnType = parameterInfos[i].ParameterType;
                    MethodInfo getInfo = rowMethod.MakeGenericMethod(returnType);
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldc_I4, i);
                    il.EmitCall(OpCodes.Callvirt, getInfo, null);
                }
                il.Emit(OpCodes.Newobj, constructorInfo);
                il.Emit(OpCodes.Ret);
            } else if (body is MemberInitExpression) {
                MethodInfo rowMethod = typeof(IRow).GetMethod("Get", new Type[] { typeof(int) });
                MemberInitExpression memberInit = (MemberInitExpression)body;
                ConstructorInfo constructorInfo = memberInit.New.Constructor;
                il.Emit(OpCodes.Newobj, constructorInfo);
                // Stack trace for two bindings: newobj leaves [obj] and this dup leaves [obj,obj].
                // Each binding dups again and pushes the row, index and Get result, and the setter
                // consumes one copy plus the value, so the stack is back to [obj,obj]. The final
                // pop leaves [obj] for ret.
                il.Emit(OpCodes.Dup);
                int i = 0;
                foreach(MemberBinding mb in memberInit.Bindings) {
                    // Each binding must assign a property that has a public setter; a field
                    // binding fails this cast. Bindings take columns in the order they are
                    // written.
                    MethodInfo methodInfo = ((PropertyInfo)mb.Member).GetSetMethod();
                    Type pType = methodInfo.GetParameters()[0].ParameterType;
                    MethodInfo getInfo = rowMethod.MakeGenericMethod(pType);
                    il.Emit(OpCodes.Dup);
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldc_I4, i);
                    il.EmitCall(OpCodes.Callvirt, getInfo, null);
                    il.EmitCall(OpCodes.Callvirt, methodInfo, null);
                    i++;
                }
                il.Emit(OpCodes.Pop);
                il.Emit(OpCodes.Ret);
            } else {
                // Any other body is treated as a single property and read from column 0 as the
                // getter's return type.
                PropertyExpression property = (PropertyExpression)expression.Body;
                MethodInfo methodInfo = property.Method;
                Type returnType = methodInfo.ReturnType;
                MethodInfo rowMethod = typeof(IRow).GetMethod("Get", new Type[] { typeof(int) });
                MethodInfo getInfo = rowMethod.MakeGenericMethod(returnType);
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldc_I4, 0);
                il.EmitCall(OpCodes.Callvirt, getInfo, null);
                il.Emit(OpCodes.Ret);
            }
            return (Func<IRow, T>)hello.CreateDelegate(typeof(Func<IRow, T>));
        }
    }
}
