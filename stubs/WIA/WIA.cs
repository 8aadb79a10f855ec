// Stand-in for WIA (Windows Image Acquisition), the COM layer over the camera, which this machine
// lacks. Only the members that Picture Transfer calls. The camera is a folder, its memory card,
// named by the environment variable WIA_CAMERA: it is connected while that folder exists.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

namespace WIA
{
    public delegate void _IDeviceManagerEvents_OnEventEventHandler(String EventID, String DeviceID, String ItemID);

    public enum WiaDeviceType
    {
        CameraDeviceType=2
    }

    public static class EventID
    {
        public const String wiaEventDeviceConnected="{A28BBADE-64B6-11D2-A231-00C04FA31809}";
        public const String wiaEventDeviceDisconnected="{143E4E83-6497-11D2-A231-00C04FA31809}";
    }

    public static class FormatID
    {
        public const String wiaFormatJPEG="{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
    }

    public static class Miscellaneous
    {
        public const String wiaAnyDeviceID="*";
    }

    public class DeviceManager
    {
        const String cameraDeviceID="{6BDD1FC6-810F-11D0-BEC7-08002BE2092F}\\0000";

        public event _IDeviceManagerEvents_OnEventEventHandler OnEvent;

        // Taken when the manager is made, so each manager watches the card it was made for.
        String cameraFolder=Environment.GetEnvironmentVariable("WIA_CAMERA");
        List<String> registeredEvents=new List<String>();
        SynchronizationContext context;
        Timer poll;
        bool present;

        bool CameraPresent
        {
            get { return !String.IsNullOrEmpty(cameraFolder) && Directory.Exists(cameraFolder); }
        }

        public List<DeviceInfo> DeviceInfos
        {
            get
            {
                List<DeviceInfo> infos=new List<DeviceInfo>();
                if(CameraPresent)
                {
                    infos.Add(new DeviceInfo(cameraFolder));
                }
                return infos;
            }
        }

        /// <summary>
        /// Events are raised on the registering thread, looking at the folder once a second.
        /// </summary>
        public void RegisterEvent(String eventID, String deviceID)
        {
            registeredEvents.Add(eventID);
            if(poll==null)
            {
                context=SynchronizationContext.Current;
                present=CameraPresent;
                poll=new Timer(Look, null, 1000, 1000);
            }
        }

        void Look(object state)
        {
            bool now=CameraPresent;
            if(now==present)
            {
                return;
            }
            present=now;
            String eventID=now ? EventID.wiaEventDeviceConnected : EventID.wiaEventDeviceDisconnected;
            if(registeredEvents.Contains(eventID) && OnEvent!=null)
            {
                context.Post(delegate { OnEvent(eventID, cameraDeviceID, ""); }, null);
            }
        }
    }

    public class DeviceInfo
    {
        String folder;

        public DeviceInfo(String folder)
        {
            this.folder=folder;
        }

        public WiaDeviceType Type
        {
            get { return WiaDeviceType.CameraDeviceType; }
        }

        public Device Connect()
        {
            return new Device(folder);
        }
    }

    public class Device
    {
        public Device(String folder)
        {
            Items=new Items(Directory.GetFiles(folder).OrderBy(f => f, StringComparer.Ordinal));
        }

        public Items Items { get; private set; }
    }

    /// <summary>
    /// The camera's files in name order, numbered from 1 as WIA numbers them.
    /// </summary>
    public class Items
    {
        List<Item> items;

        public Items(IEnumerable<String> files)
        {
            items=files.Select(f => new Item(f)).ToList();
        }

        public int Count
        {
            get { return items.Count; }
        }

        public Item this[int index]
        {
            get { return items[index-1]; }
        }
    }

    public class Item
    {
        String file;

        public Item(String file)
        {
            this.file=file;
        }

        /// <summary>
        /// The name without its extension, so a JPEG and a RAW of one shot share one ID.
        /// </summary>
        public String ItemID
        {
            get { return "0000\\Root\\"+Path.GetFileNameWithoutExtension(file); }
        }

        public object Transfer(String formatID)
        {
            return new ImageFile(file);
        }
    }

    public class ImageFile
    {
        byte[] data;

        public ImageFile(String file)
        {
            data=File.ReadAllBytes(file);
            Properties=new List<Property>();
            FileExtension="";
            String extension=Path.GetExtension(file).TrimStart('.');
            if(extension.ToLower()=="avi")
            {
                FileExtension=extension;
                return;
            }
            try
            {
                using(Image image=Image.FromFile(file))
                {
                    FileExtension=extension;
                    foreach(System.Drawing.Imaging.PropertyItem item in image.PropertyItems)
                    {
                        // EXIF DateTime, ASCII "yyyy:MM:dd HH:mm:ss" ending in a NUL.
                        if(item.Id==0x0132)
                        {
                            Properties.Add(new Property("DateTime", System.Text.Encoding.ASCII.GetString(item.Value).TrimEnd('\0')));
                        }
                    }
                }
            }
            catch(OutOfMemoryException)
            {
                // Not an image System.Drawing reads, such as a RAW file: no extension.
            }
        }

        public String FileExtension { get; private set; }

        public List<Property> Properties { get; private set; }

        /// <summary>
        /// Fails when the file already exists, as WIA does.
        /// </summary>
        public void SaveFile(String path)
        {
            using(FileStream stream=new FileStream(path, FileMode.CreateNew))
            {
                stream.Write(data, 0, data.Length);
            }
        }
    }

    public class Property
    {
        object value;

        public Property(String name, object value)
        {
            Name=name;
            this.value=value;
        }

        public String Name { get; private set; }

        public object get_Value()
        {
            return value;
        }
    }
}
