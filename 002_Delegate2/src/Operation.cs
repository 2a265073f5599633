/*
 * Generic delegate type turning one K argument into a T result.
 */
namespace Delegate2
{
    delegate T Operation<T,K>(K val);
}
