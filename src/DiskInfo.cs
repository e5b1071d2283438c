/*
 * Holds a disk's name, disk string, number and size, all set by the constructor and still writable
 * afterwards.
 */
namespace DiskRecovery
{
    public class DiskInfo
    {
        public DiskInfo(string name, string disk, int number, long size)
        {
            Name = name;
            Disk = disk;
            Number = number;
            Size = size;
        }

        public string Name { get; set; }
        public string Disk { get; set; }
        public int Number { get; set; }
        public long Size { get; set; }
    }
}
