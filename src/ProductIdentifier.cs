/*
 * The three-byte identifier of a product (a dongle, the tool) as put into a diagnostic message.
 */
namespace SolbeRex
{
    class ProductIdentifier
    {
        public readonly byte[] bytes;

        public ProductIdentifier(byte[] bytes)
        {
            this.bytes = bytes;
        }
    }
}
