using System.Collections.Generic;
using System.Reflection;

namespace System.Linq {
	/// <summary>
	/// Empty class that keeps this namespace non-empty.
	/// </summary>
	class Fake {
		public Fake() {
		}
	}
}

namespace System.Linq.Expressions {
	class Fake {
		public Fake() {
		}
	}

	/// <summary>
	/// Klasa generalizująca wyrażenia
	/// </summary>
	public class GenericExpression : Expression {
		protected Expression body;					/**< Argument wyrażenia */
		protected ParameterExpression[] parameters;	/**< Parametr wyrażenia */

		/// <summary>Argument wyrażenia</summary>
		public Expression Body {
			get {
				return body;
			}
		}
		/// <summary>Parametr wyrażenia</summary>
		public ParameterExpression[] Parameters {
			get {
				return parameters;
			}
		}
	}

	/// <summary>
	/// Wyrażenie generyczne
	/// </summary>
	/// <typeparam name="TDelegate">Deklarowany typ wyrażenia</typeparam>
	public class Expression<TDelegate> : GenericExpression {
		/// <param name="body">Argument wyrażenia</param>
		/// <param name="parameters">Parametr wyrażenia</param>
		public Expression(Expression body, ParameterExpression[] parameters) {
			// Parameters may be null, as the entity set passes, so consumers must not assume an
			// array.
			this.body = body;
			this.parameters = parameters;
		}
	}

	/// <summary>
	/// Wyrażenie wywoływacza metody
	/// </summary>
	public class MethodCallExpression : Expression {
		private Expression instance;			/**< Instancja wyrażenia	*/
		private MethodInfo function;			/**< Opakowanie metody	*/
		private Expression[] arguments;			/**< Parametr wyrażenia	*/

		/// <summary>Opakowanie metody</summary>
		public string Name {
			get {
				return function.Name;
			}
		}

		/// <summary>Instancja wyrażenia</summary>
		public Expression Instance {
			get {
				return instance;
			}
		}

		/// <summary>Parametr wyrażenia</summary>
		public Expression[] Arguments {
			get {
				return arguments;
			}
		}

		/// <param name="instance">Instancja wyrażenia</param>
		/// <param name="function">Opakowanie metody</param>
		/// <param name="arguments">Parametr wyrażenia</param>
		public MethodCallExpression(Expression instance, MethodInfo function, params Expression[] arguments) {
			this.instance = instance;
			this.function = function;
			this.arguments = arguments;
		}
	}

	/// <summary>
	/// Wyrażenie przechowujące pojedynczą wartość
	/// </summary>
	public class ConstantExpression : Expression {
		private object value;	/**< Wartość wyrażenia */

		/// <summary>Wartość wyrażenia</summary>
		public object Value {
			get {
				return value;
			}
		}

		/// <param name="value">Wartość wyrażenia</param>
		public ConstantExpression(object value) {
			this.value = value;
		}
	}

	/// <summary>
	/// Wyrażenie parametru (argument)
	/// </summary>
	public class ParameterExpression : Expression {
		/// <summary>
		/// Only the name identifies a parameter; two nodes with the same name cannot be told apart.
		/// </summary>
		private string name;	/**< Nazwa parametru */

		/// <summary>Nazwa parametru</summary>
		public string Name {
			get {
				return name;
			}
		}

		/// <param name="name">Nazwa parametru</param>
		public ParameterExpression(string name) {
			this.name = name;
		}
	}

	/// <summary>
	/// Wyrażenie Lambda
	/// </summary>
	public class LambdaExpression : Expression {
		private Expression body;					/**< Ciało wyrażenia lambda */
		private ParameterExpression[] parameters;	/**< Parametr wyrażenia lambda */

		/// <param name="body">Ciało wyrażenia lambda</param>
		/// <param name="parameters">Parametr wyrażenia lambda</param>
		public LambdaExpression(Expression body, ParameterExpression[] parameters) {
			this.body = body;
			this.parameters = parameters;
		}
	}
	
	/// <summary>
	/// Wyrażenie warunkowe
	/// </summary>
	public class ConditionalExpression : Expression {
		/// <summary>Obiekt wyrażenia warunkowego</summary>
		private Expression test;
		/// <summary>Obiekt wyrażenia warunkowego</summary>
		private Expression ifTrue;
		/// <summary>Obiekt wyrażenia warunkowego</summary>
		private Expression ifFalse;
		
		public ConditionalExpression(Expression test, Expression ifTrue, Expression ifFalse) {
			this.test = test;
			this.ifTrue = ifTrue;
			this.ifFalse = ifFalse;
		}
	}

	/// <summary>
	/// Setters are internal, so bindings are filled only by the factory methods in this assembly.
	/// </summary>
	public class MemberBinding {
		private MethodInfo method;
		private Expression expr;
		public MethodInfo Method { get => method; internal set => method = value; }
		/// <summary>The property whose accessor is Method.</summary>
		public MemberInfo Member { get; internal set; }
		public Expression Expression { get => expr; internal set => expr = value; }
	}

	public class MemberAssignment : MemberBinding {}
	
	/// <summary>
	/// Constructed through Expression.MemberInit, which always supplies an array of bindings.
	/// </summary>
	public class MemberInitExpression : Expression {
		private NewExpression nex;
		private MemberBinding[] bindings;
		public NewExpression New { get => nex; internal set => nex = value; }
		public MemberBinding[] Bindings { get => bindings; internal set => bindings = value; }
	}

	/// <summary>
	/// Wyrażenie nowego argumentu
	/// </summary>
	public class NewExpression : Expression {
		/// <summary>Operator wyrażenia</summary>
		private string op;
		/// <summary>Argument wyrażenie</summary>
		private IEnumerable<Expression> args;
		/// <summary>Konstruktor argumentu</summary>
		private ConstructorInfo constructor;
		
		/// <summary>Argument wyrażenie</summary>
		public IEnumerable<Expression> Arguments {
			get {
				return args;
			}
		}
		
		/// <summary>Konstruktor argumentu</summary>
		public ConstructorInfo Constructor {
			get {
				return constructor;
			}
		}
		
		/// <summary>Operator wyrażenia</summary>
		public string Operator {
			get {
				return op;
			}
		}
		
		public NewExpression(string op, IEnumerable<Expression> args, ConstructorInfo constructor) {
			this.op = op;
			this.args = args;
			this.constructor = constructor;
		}
	}
	
	/// <summary>
    /// Wyrażenie dwugłosem
	/// </summary>
	public class BinaryExpression : Expression {
		private string op;			/**< Operator wyrażenia */
		private Expression left;	/**< Lewa część wyrażenia */
		private Expression right;	/**< Prawa część wyrażenia */

		/// <summary>Lewa część wyrażenia</summary>
		public Expression Left {
			get {
				return left;
			}
		}

		/// <summary>Prawa część wyrażenia</summary>
		public Expression Right {
			get {
				return right;
			}
		}

		/// <summary>Operator wyrażenia</summary>
		public string Operator {
			get {
				return op;
			}
		}

		public BinaryExpression(string op, Expression left, Expression right) {
			this.op = op;
			this.left = left;
			this.right = right;
		}
	}

	/// <summary>
	/// Wyrażenie jednogłosem
	/// </summary>
	public class UnaryExpression : Expression {
		/// <summary>Wyrażenie warunkowe</summary>
		private Expression expr;
		/// <summary>Operator wyrażenia</summary>
		private string op;
		
		/// <summary>Wyrażenie warunkowe</summary>
		public Expression Expression {
			get {
				return expr;
			}
		}
		
		/// <summary>Operator wyrażenia</summary>
		public string Operator {
			get {
				return op;
			}
		}
		
		public UnaryExpression(string op, Expression expr) {
			this.op = op;
			this.expr = expr;
		}
	}

	/// <summary>Wyrażenie CastExpression</summary>
	public class CastExpression : UnaryExpression {
		/// <summary>Typ wyrażenia rzutowania</summary>
		private Type type;

		/// <summary>Typ wyrażenia rzutowania</summary>
		public Type Type {
			get {
				return type;
			}
		}

		/// <summary>
		/// Passes a null operator to the base, so a consumer must check the cast type rather than
		/// the operator text.
		/// </summary>
		public CastExpression(Expression expr, Type type) : base(null, expr) {
			this.type = type;
		}
	}

	/// <summary>
	/// The object the member is read from is exposed as Value.
	/// </summary>
	public abstract class MemberExpression : Expression {
		private Expression expression;	/**< Obiekt wyrażenia */

		/// <summary>Obiekt wyrażenia</summary>
		public Expression Value {
			get {
				return expression;
			}
		}
		/// <param name="expression">Obiekt wyrażenia</param>
		public MemberExpression(Expression expression) {
			this.expression = expression;
		}
	}

	/// <summary>Wyrażenie bazujące na polach banych</summary>
	public class FieldExpression : MemberExpression {
		/// <summary>Obiekt Field</summary>
		private FieldInfo field;

		/// <summary>Obiekt Field</summary>
		public FieldInfo Field {
			get {
				return field;
			}
		}
		/// <summary>Wyrażenie bazujące na polach banych</summary>
		/// <param name="expression">Obiekt wyrażenia</param>
		/// <param name="field">Obiekt wyrażenia Field</param>
		public FieldExpression(Expression expression, FieldInfo field) : base(expression) {
			this.field = field;
		}
	}
	
	/// <summary>
	/// Wyrażenie właściwości
	/// </summary>
	public class PropertyExpression : MemberExpression {
    	/// <summary>Obiekt wyrażenia properties</summary>
		private MethodInfo method;
    	/// <summary>Obiekt wyrażenia properties</summary>
		public MethodInfo Method {
			get {
    			return method;
			}
		}
	
		public PropertyExpression(Expression expression, MethodInfo method) : base(expression) {
			this.method = method;
		}
	}

	/// <summary>Wyrażenie pola bazy danych</summary>
	public class DBFieldExpression : Expression {
		private string name;
		private DBFieldExpression parent;
		private Type type;
		private object meta;
		
		public string Name {
			get {
				return name;
			}
		}
		
		public DBFieldExpression Parent {
			get {
				return parent;
			}
		}
		
		public string Path {
			get {
				// Builds a dotted path from the root, e.g. a field "Name" under parent "Owner"
				// gives "this.Owner.Name".
				return (parent == null ? "this" : parent.Path) + "." + name;
			}
		}
		
		public object Meta {
			get {
				// Only the root stores metadata; nested fields always report their root's value.
				return parent == null ? meta : parent.Meta;
			}
		}
		
		public DBFieldExpression(object meta, Type basetype, string name) {
			this.meta = meta;
			type = basetype;
			this.name = name;
		}
		
		/// <summary>
		/// Nested fields keep no metadata of their own and rely on the parent chain.
		/// </summary>
		public DBFieldExpression(DBFieldExpression parent, Type basetype, string name) {
			type = basetype;
			this.name = name;
			this.parent = parent;
		}
	}
}
