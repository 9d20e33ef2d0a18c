/*
 * Plain field container holding an id and eight string parameters, param1 through param8, with no
 * behaviour.
 */
namespace FishStructs
{
    public class COMMON_INFO
    {
        public uint id;

        public string param1;

        public string param2;

        public string param3;

        public string param4;

        public string param5;

        public string param6;

        public string param7;

        public string param8;
    }
}
