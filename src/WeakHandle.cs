#pragma warning disable 0661

/// 弱引用(WeakReference)擴展帮助类，用于在CSharp层面使用弱引用
/// 用于检查弱引用是否有效的類
internal sealed class WeakHandle<T0> : System.IEquatable<WeakHandle<T0>> where T0 : class {
	/// <summary>
	/// 对象哈希code
	/// </summary>
	private int hashCode;
	
	/// <summary>
	/// 弱引用的对象
	/// </summary>
	private System.WeakReference reference;
	
	/// <summary>
	/// 构造带参数的類
	/// </summary>
	/// <param name="target">弱引用对象</param>
	public WeakHandle(T0 target) {
		reference = new System.WeakReference(target);
		// Hash is taken once so it stays fixed after the target is collected; a null target throws
		// here.
		hashCode = target.GetHashCode();
	}
	
	/// <summary>
	/// 检查对象是否存在
	/// </summary>
	/// <returns>true(存在)false(不存在)</returns>
	public bool IsTargetAlive() {
		return reference.IsAlive;
	}
	
	/// <summary>
	/// 获取弱引用的对象
	/// </summary>
	public T0 GetTarget() {
		// Null once collected, even right after IsTargetAlive returned true.
		return (T0) reference.Target;
	}
	
	/// <summary>
	/// 判定函数
	/// </summary>
	/// <param name="other">对象</param>
	public override bool Equals(object other) {
		if(other is WeakHandle<T0>) {
			return Equals((WeakHandle<T0>) other);
		}
		else {
			return false;
		}
	}
	
	/// <summary>
	/// 判定函数
	/// </summary>
	/// <param name="other">要判等的对象</param>
	public bool Equals(WeakHandle<T0> other) {
		return this == other;
	}

	/// <summary>
	/// 取哈希CODE函数
	/// </summary>
	public override int GetHashCode() {
		return hashCode;
	}

	/// <summary>
	/// 不等于判定函数
	/// </summary>
	/// <param name="left">用于判等的弱引用对象</param>
	/// <param name="right">用于判等的弱引用对象</param>
	/// <returns>不等</returns>
	public static bool operator !=(WeakHandle<T0> left, WeakHandle<T0> right) {
		return !(left == right);
	}	

	/// <summary>
	/// 判等运算符重载
	/// </summary>
	/// <param name="left">用于判等的弱引用对象</param>
	/// <param name="right">用于判等的弱引用对象</param>
	/// <returns>相等</returns>
	public static bool operator ==(WeakHandle<T0> left, WeakHandle<T0> right) {
		// Object casts stop these null checks from calling this operator again.
		if((object) left == null || (object) right == null) {
			return (object) left == (object) right;
		}

		if(left.hashCode != right.hashCode) {
			return false;
		}

		T0 leftTarget = (T0) left.reference.Target;
		T0 rightTarget = (T0) right.reference.Target;

		// A collected target makes this handle unequal to every handle, itself included, so a dead
		// dictionary key can't be found.
		if(leftTarget == null || rightTarget == null) {
			return false;
		}
		else {
			// T0 is a class, so this compares references.
			return leftTarget == rightTarget;
		}
	}
}
