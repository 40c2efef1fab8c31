/*
 * Declares a delegate that takes a target object and an integer index and returns an object.
 */
namespace z.aa
{
    internal delegate object ax(object target, int index);
}
