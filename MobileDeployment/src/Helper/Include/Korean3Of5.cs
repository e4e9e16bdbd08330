namespace MobileDeployment.Helper.Include
{
    public class Korean3Of5
    {
        public bool enable { get; set; }
        public bool generator { get; set; }

        public Korean3Of5 Clone() => new Korean3Of5
        {
            enable = enable,
            generator = generator
        };
    }
}
