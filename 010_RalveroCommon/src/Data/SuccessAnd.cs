namespace Ralvero.Common.Data {
    using System;

    /// <summary>
    /// 処理に成功したか + 値
    /// </summary>
    /// <typeparam name="TValue">値型</typeparam>
    public struct SuccessAnd<TValue> {
        /// <summary>
        /// 処理に成功したか
        /// </summary>
        public bool IsSuccess {
            get;
        }
        /// <summary>
        /// 値
        /// </summary>
        public TValue Value {
            get;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isSuccess"><see cref="IsSuccess"/></param>
        /// <param name="value"><see cref="Value"/></param>
        public SuccessAnd(bool isSuccess, TValue value) {
            // Get-only properties, so the pair cannot change after construction.
            // default(SuccessAnd<TValue>) has IsSuccess false and a default Value, so it reads as
            // a failure.
            IsSuccess = isSuccess;
            Value = value;
        }

        /// <summary>
        /// false なら true。true なら false を返す
        /// </summary>
        public bool IsFail => IsSuccess.Not();

        ///<summary>Deconstructs the current instance.        <para />
        ///現在のインスタンスを分解する           <para />
        ///</summary>
        ///
        ///<param name="isSuccess">A output object for <see cref="IsSuccess"/>.               <para />
        ///<paramref name="isSuccess" /> に <see cref="IsSuccess"/> が返される。            
        ///</param>
        ///<param name="value">A output object for <see cref="Value"/>.               <para />
        ///<paramref name="value" /> に <see cref="Value"/> が返される。            
        ///</param>
        public void Deconstruct(out bool isSuccess, out TValue value) {
            // Allows var (ok, value) = result;
            isSuccess = IsSuccess;
            value = Value;
        }

        /// <summary>
        /// IsSuccess が false であれば例外を表示する
        /// </summary>
        /// <returns>Value</returns>
        public TValue IfFailThenException() {
            // On failure, Err.Common.ThrowException is called before Value would be returned. On
            // success, Value is returned unchanged.
            if(IsFail) {
                Err.Common.ThrowException();
            }
            return Value;
        }

        /// <summary>
        /// IsSuccess が false であれば例外を表示する
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public TValue IfFailThenException(string msg) {
            // Same check, with msg handed to Err.Common only on failure.
            if(IsFail) {
                Err.Common.ThrowException(msg);
            }
            return Value;
        }

        /// <summary>
        /// IsSuccess が false であれば例外を表示する
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public TValue IfFailThenException(Exception ex, string msg = "") {
            // ex and msg go to Err.Common only on failure; on success ex is ignored.
            if(IsFail) {
                Err.Common.ThrowException(ex, msg);
            }
            return Value;
        }

        /// <summary>
        /// IsSuccess が false であれば例外を表示する
        /// </summary>
        /// <param name="category"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public TValue IfFailThenException(string category, string msg) {
            // Category and msg reach Err.Common only on failure.
            if(IsFail) {
                Err.Common.ThrowException(category, msg);
            }
            return Value;
        }

        /// <summary>
        /// IsSuccess が false であればキャンセルする
        /// </summary>
        /// <returns>Value</returns>
        public TValue IfFailThenCancel() {
            // Failure goes to Err.Common.ThrowCancel instead of an error call; success returns
            // Value.
            if(IsFail) {
                Err.Common.ThrowCancel();
            }
            return Value;
        }
    }
    /// <summary>
    /// <see cref="SuccessAnd"/> 拡張
    /// </summary>
    public static class SuccessAnd {
        public static SuccessAnd<TValue> New<TValue>(bool isSuccess, TValue value) {
            // Lets TValue be inferred from value.
            return new SuccessAnd<TValue>(isSuccess, value);
        }
    }
}
