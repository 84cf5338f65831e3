/*
 * Loads a module firmware image into memory and classifies it by content: the constructor reads
 * the whole file and rejects it unless GetFirmwareType finds the text marker, and the static check
 * then tells a full image from an upgrade by a 32-bit value at a fixed offset.
 */
using System;  
using System.Text;
using System.IO;

namespace nornelix
{
    internal class firmware_file
    {
        private const int FullFirmwareMarkerAddress = 0x10000;
        private const uint FullFirmwareMarker = 0x55555555;

        private const string FirmwareMarker = "GNSSLIB";

        public enum FirmwareType { invalid, full, upgrade };

        public readonly string file_name;
        public readonly FirmwareType firmware_type;
        public readonly byte[] firmware;

        public firmware_file(string _file_name)
        {
            if (String.IsNullOrEmpty(_file_name)) { throw new Exception("Не указано имя файла с ПО модуля!"); }

            file_name = _file_name;
            firmware = File.ReadAllBytes(file_name);
            firmware_type = GetFirmwareType(firmware);
            if (firmware_type == FirmwareType.invalid) { throw new Exception("Файл " + file_name + " не содержит ПО для модулей OBRORIA!"); }
        }

        /// <summary>
        /// Returns invalid when the marker is absent, when firmware is null, or when the image is
        /// too short to hold four bytes at FullFirmwareMarkerAddress, because every exception here
        /// is swallowed. For example, a 0x8000-byte file containing the marker makes ToUInt32
        /// throw, so the result stays invalid.
        /// </summary>
        public static FirmwareType GetFirmwareType(byte[] firmware)
        {
            FirmwareType result = FirmwareType.invalid;
            try 
            {
                byte[] encoded_marker = Encoding.UTF8.GetBytes(FirmwareMarker);
                for (int i = 0; i <= firmware.Length - encoded_marker.Length; i++)
                {
                    if (firmware[i] == encoded_marker[0])
                    {
                        int marker_match_length = 1;
                        for (int j = 1; j < encoded_marker.Length; j++)
                        {
                            if (firmware[i+j] != encoded_marker[j]) { break; }
                            else { marker_match_length++; }
                        }

                        if (marker_match_length == encoded_marker.Length)
                        {
                            // Only the first marker match decides, and its position does not
                            // change which offset is read.
                            result = (BitConverter.ToUInt32(firmware, FullFirmwareMarkerAddress) == FullFirmwareMarker) ? FirmwareType.full : FirmwareType.upgrade;
                            break;
                        }
                    }
                }
            }
            catch { }
            return result;
        }

    }
}
