// Stand-in for the CNC FOCAS library's C# declarations (a device library, not served by any registry):
// only the tool-life record the logger reads (life set on the CNC, count used so far).
public class Focas1
{
    public class IODBTR_data
    {
        public int life;
        public int count;
    }
}
