/*
 * Static factories that return the simple node types defined alongside them. Binary and unary
 * nodes carry their operator as a text token such as "=", "<>", " AND " or "NOT ", not as a node
 * kind. Several overloads take extra arguments, such as a Type, a MethodInfo, lift flags or member
 * lists, and discard them. Overloads that differ only in those arguments therefore build identical
 * nodes.
 */
using System.Collections.Generic;
using System.Reflection;
using Dorvetec.ServiceProvider;

namespace System.Linq.Expressions {
	public abstract class Expression {

		/// <summary>
		/// Only the name is stored; the type argument is dropped.
		/// </summary>
		public static ParameterExpression Parameter(Type type, string name) {
			return new ParameterExpression(name);
		}

		public static LambdaExpression Lambda(Expression body, params ParameterExpression[] parameters) {
			return new LambdaExpression(body, parameters);
		}

		/// <summary>
		/// The type argument is dropped, so the value's own runtime type is the only type the node
		/// carries.
		/// </summary>
		public static ConstantExpression Constant(object value, Type type) {
			return new ConstantExpression(value);
		}

		public static ConstantExpression Constant(object value) {
			return new ConstantExpression(value);
		}

		/// <summary>
		/// The arguments array is stored as passed to the constructor.
		/// </summary>
		public static MethodCallExpression Call(Expression instance, MethodInfo method, params Expression[] arguments) {
			return new MethodCallExpression(instance, method, arguments);
		}

		/// <summary>
		/// Unlike the untyped Lambda, whose node exposes neither body nor parameters, this returns
		/// an Expression&lt;TDelegate&gt; whose Body and Parameters can be read back.
		/// </summary>
		public static Expression<TDelegate> Lambda<TDelegate>(Expression body, params ParameterExpression[] parameters) {
			return new Expression<TDelegate>(body, parameters);
		}

		public static ConditionalExpression Condition(Expression test, Expression ifTrue, Expression ifFalse) {
			return new ConditionalExpression(test, ifTrue, ifFalse);
		}

		/// <summary>
		/// Arithmetic tokens are "+", "-", "/" and "*"; the MethodInfo overloads build the same
		/// node as the plain ones.
		/// </summary>
		public static BinaryExpression Add(Expression left, Expression right) {
			return new BinaryExpression("+", left, right);
		}

		public static BinaryExpression Add(Expression left, Expression right, MethodInfo method) {
			return new BinaryExpression("+", left, right);
		}

		public static BinaryExpression Subtract(Expression left, Expression right, MethodInfo method) {
			return new BinaryExpression("-", left, right);
		}

		public static BinaryExpression Subtract(Expression left, Expression right) {
			return new BinaryExpression("-", left, right);
		}

		public static BinaryExpression Divide(Expression left, Expression right, MethodInfo method) {
			return new BinaryExpression("/", left, right);
		}

		public static BinaryExpression Divide(Expression left, Expression right) {
			return new BinaryExpression("/", left, right);
		}

		public static BinaryExpression Multiply(Expression left, Expression right, MethodInfo method) {
			return new BinaryExpression("*", left, right);
		}

		public static BinaryExpression Multiply(Expression left, Expression right) {
			return new BinaryExpression("*", left, right);
		}

		/// <summary>
		/// Comparison tokens are "&gt;", "&gt;=", "&lt;" and "&lt;="; lift and method arguments are
		/// ignored.
		/// </summary>
		public static BinaryExpression GreaterThan(Expression left, Expression right) {
			return new BinaryExpression(">", left, right);
		}

		public static BinaryExpression GreaterThan(Expression left, Expression right, bool lift, MethodInfo method) {
			return new BinaryExpression(">", left, right);
		}

		public static BinaryExpression GreaterThanOrEqual(Expression left, Expression right) {
			return new BinaryExpression(">=", left, right);
		}

		public static BinaryExpression GreaterThanOrEqual(Expression left, Expression right, bool lift, MethodInfo method) {
			return new BinaryExpression(">=", left, right);
		}

		public static BinaryExpression LessThan(Expression left, Expression right) {
			return new BinaryExpression("<", left, right);
		}

		public static BinaryExpression LessThan(Expression left, Expression right, bool lift, MethodInfo method) {
			return new BinaryExpression("<", left, right);
		}

		public static BinaryExpression LessThanOrEqual(Expression left, Expression right) {
			return new BinaryExpression("<=", left, right);
		}

		public static BinaryExpression LessThanOrEqual(Expression left, Expression right, bool lift, MethodInfo method) {
			return new BinaryExpression("<=", left, right);
		}

		/// <summary>
		/// For example, Equal(field, Constant(5)) gives a BinaryExpression with Operator "=", Left
		/// field and Right a constant 5. NotEqual uses "&lt;&gt;".
		/// </summary>
		public static BinaryExpression Equal(Expression left, Expression right) {
			return new BinaryExpression("=", left, right);
		}

		public static BinaryExpression Equal(Expression left, Expression right, bool liftToNull, MethodInfo method) {
			return new BinaryExpression("=", left, right);
		}

		public static BinaryExpression NotEqual(Expression left, Expression right) {
			return new BinaryExpression("<>", left, right);
		}

		public static BinaryExpression NotEqual(Expression left, Expression right, bool liftToNull, MethodInfo method) {
			return new BinaryExpression("<>", left, right);
		}

		/// <summary>
		/// And and AndAlso both produce " AND ", and Or and OrElse both produce " OR ", so bitwise
		/// and short-circuit forms are not told apart; these tokens are padded with spaces.
		/// </summary>
		public static BinaryExpression And(Expression left, Expression right) {
			return new BinaryExpression(" AND ", left, right);
		}

		public static BinaryExpression AndAlso(Expression left, Expression right) {
			return new BinaryExpression(" AND ", left, right);
		}

		public static BinaryExpression Or(Expression left, Expression right) {
			return new BinaryExpression(" OR ", left, right);
		}

		public static BinaryExpression OrElse(Expression left, Expression right) {
			return new BinaryExpression(" OR ", left, right);
		}

		/// <summary>
		/// The token "NOT " ends with a space, ready to precede its operand.
		/// </summary>
		public static UnaryExpression Not(Expression expression) {
			return new UnaryExpression("NOT ", expression);
		}

		/// <summary>
		/// Returns a CastExpression, which keeps the target Type but has a null Operator; the
		/// method argument is dropped.
		/// </summary>
		public static UnaryExpression Convert(Expression expression, Type type, MethodInfo method) {
			return new CastExpression(expression, type);
		}

		public static UnaryExpression Convert(Expression expression, Type type) {
			return new CastExpression(expression, type);
		}

		public static MemberExpression Field(Expression expression, FieldInfo field) {
			return new FieldExpression(expression, field);
		}

		/// <summary>
		/// Takes the property's accessor MethodInfo, not a PropertyInfo.
		/// </summary>
		public static MemberExpression Property(Expression expression, MethodInfo field) {
			return new PropertyExpression(expression, field);
		}

		/// <summary>
		/// Wraps the expression unchanged under an empty operator token.
		/// </summary>
		public static UnaryExpression Quote(Expression expression) {
			return new UnaryExpression("", expression);
		}

		public static NewExpression New(ConstructorInfo constructor) {
			return new NewExpression("new", null, constructor);
		}

		/// <summary>
		/// Neither type nor constructor is kept, so the node's Constructor and Arguments are both
		/// null.
		/// </summary>
		public static NewExpression New(Type type) {
			return new NewExpression("new", null, null);
		}

		public static NewExpression New(ConstructorInfo constructor, params Expression[] arguments) {
			return new NewExpression("new", arguments, constructor);
		}

		public static NewExpression New(ConstructorInfo constructor, IEnumerable<Expression> arguments) {
			return new NewExpression("new", arguments, constructor);
		}

		/// <summary>
		/// The member list is ignored; only constructor and arguments are stored.
		/// </summary>
		public static NewExpression New(ConstructorInfo constructor, IEnumerable<Expression> arguments, params MemberInfo[] ai) {
			return new NewExpression("new", arguments, constructor);
		}

		public static NewExpression New(ConstructorInfo constructor, IEnumerable<Expression> arguments, IEnumerable<MemberInfo> ai) {
			return new NewExpression("new", arguments, constructor);
		}

		public static MemberAssignment Bind(MethodInfo method, Expression expression) {
			PropertyInfo member = null;
			// Searches public and non-public, instance and static properties of the method's
			// declaring type for one whose getter or setter is method. For example, get_Name on a
			// class with property Name yields Member = Name. If several match, the last one wins,
			// and Member stays null if none does.
			foreach (var prop in method.DeclaringType.GetProperties(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (prop.GetGetMethod(true) == method || prop.GetSetMethod(true) == method) member = prop;
			return new MemberAssignment { Method = method, Member = member, Expression = expression };
		}

		public static MemberInitExpression MemberInit(NewExpression nex, MemberBinding[] bindings) {
			return new MemberInitExpression { New = nex, Bindings = bindings };
		}

		public static MemberInitExpression MemberInit(NewExpression nex, IEnumerable<MemberBinding> bindings) {
			// The bindings are turned into an array here, so a lazy sequence is enumerated once
			// before the array overload stores it.
			return MemberInit(nex, Enumerable.ToArray(bindings));
		}
	}
}
