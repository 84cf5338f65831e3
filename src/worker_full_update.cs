/*
 * Runs a full firmware flash over a serial port as a state machine. Each Process call reads
 * pending bytes into the inherited input buffer, then runs the handler for the current WorkState,
 * which either writes a packet or checks the head of that buffer and picks the next state. The
 * order is: send the flasher image from resources, then repeat HOST_READY until the device
 * acknowledges it, then send a firmware options block. After that it waits for acknowledgements of
 * memory setup, program-flash erase and, only when is_clean_nvram is set, NVM erase. It then
 * streams the image in FirmwarePartSize chunks, each acknowledged, and finally waits for a
 * CRC-check ACK. A NACK or timeout raises an exception that Process logs and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO.Ports;

using nornelix.Properties;

namespace nornelix
{
    internal class worker_full_update : worker
    {
        public const byte HOST_READY = 0x4A;
        public const byte BAUDRATE_CHANGED = 0x38;
        public const int NVM_FLASH_OFFSET = 0x100000; // экстернал флеш. 
        public const int NVM_FLASH_ERASE_SIZE = 0x100000; // экстернал флеш.
        public const byte NACK = 0xE6; // устройство, отвечая на лоадер, ответит на лоадер 0xE6
        public const uint MemoryTypeSQI = 0x1; //1 - экстернал SQI флеш
        public const int MemoryAddressSQI = 0x30000000; //адрес начала флеш
        public const int MemoryAddressEntryOffset = 0x0; // разность между адресом флешки и приложением. Если есть - написать само значение (<адрес приложения> - <адрес флешки>). Если нет - 0x00
        public const int DefaultBaudRate = 0;

        /// <summary>
        /// The states run in declaration order, except that the NVM erase pair is skipped when
        /// is_clean_nvram is off, and the part/ack pair loops once per chunk. The wait_ack_* states
        /// are polled across many Process calls, while the start_wait_* states only arm the read
        /// timer and move on.
        /// </summary>
        private enum WorkState
        {
            begin,
            send_flasher,
            wait_ack_after_flasher,
            send_host_ready, 
            wait_ack_host_ready,
            send_firmware_options,
            wait_ack_firmware_options,
            start_wait_device_configure,
            wait_ack_device_configure,
            start_wait_flash_erase,
            wait_ack_flash_erase,
            start_wait_nvm_erase,
            wait_ack_nvm_erase,
            send_firmware_part,
            wait_ack_firmware_part,
            wait_ack_crc_check,
            end
        }

        private WorkState state;

        /// <summary>
        /// Succeeds only when the first buffered byte is ACK: it removes that byte and switches to
        /// next_state. A leading NACK or a read-timer timeout throws error_str. If the buffer is
        /// empty or starts with any other byte, nothing is consumed and the state is unchanged, so
        /// the next Process call checks again.
        /// </summary>
        private void WaitAckAndGoNextState(WorkState next_state, string error_str = "Нет ответа от устройства!")
        {
            if (!read_timer.IsTimeout())
            {
                if (inputBuffer.Count > 0)
                {
                    if (inputBuffer[0] == worker.ACK)
                    {
                        inputBuffer.RemoveAt(0);
                        state = next_state;
                        WriteLog("found response: ACK (" + worker.ACK.ToString("X2") + ")");
                    }
                    else
                        if (inputBuffer[0] == NACK)
                    {
                        // The NACK is removed before throwing, so a caller that retries, such as
                        // the HOST_READY loop, does not meet the same byte again.
                        inputBuffer.RemoveAt(0);
                        throw new Exception(error_str);
                    }
                }
            }
            else
            {
                throw new Exception(error_str);
            }
        }

        /// <summary>
        /// Rejects any firmware_file that is not of the full type before any state runs.
        /// </summary>
        public worker_full_update(firmware_file _firmware) : base(_firmware)
        {
            if (firmware.firmware_type != firmware_file.FirmwareType.full)
                throw new Exception("Неверный тип ПО для модулей OBRORIA!");

            WriteLog("flashing...");
        }

        /// <summary>
        /// Each call does one unit of work. Unread input is appended to the buffer first, so the
        /// wait handlers see every byte received up to now.
        /// </summary>
        public override void Process()
        {
            try
            {
                ReadToBuffer();

                switch (state)
                {
                    case WorkState.begin: Begin(); break;
                    case WorkState.send_flasher: SendFlasher(); break;
                    case WorkState.wait_ack_after_flasher: WaitAckAfterFlasher(); break;
                    case WorkState.send_host_ready: SendHostReady(); break;
                    case WorkState.wait_ack_host_ready: WaitAckHostReady(); break;
                    case WorkState.send_firmware_options: SendFirmwareOptions(); break;
                    case WorkState.wait_ack_firmware_options: WaitAckFirmwareOptions(); break;
                    case WorkState.start_wait_device_configure: StartWaitDeviceConfigure(); break;
                    case WorkState.wait_ack_device_configure: WaitAckDeviceConfigure(); break;
                    case WorkState.start_wait_flash_erase: StartWaitFlashErase(); break;
                    case WorkState.wait_ack_flash_erase: WaitAckFlashErase(); break;
                    case WorkState.start_wait_nvm_erase: StartWaitNvmErase(); break;
                    case WorkState.wait_ack_nvm_erase: WaitAckNvmErase(); break;
                    case WorkState.send_firmware_part: SendFirmwarePart(); break;
                    case WorkState.wait_ack_firmware_part: WaitAckFirmwarePart(); break;
                    case WorkState.wait_ack_crc_check: WaitAckCrcCheck(); break;

                    case WorkState.end: IsWorking = false; break;
                }
            }
            catch (Exception e)
            {
                WriteLog(e.Message);
                throw e;
            }
        }

        private void Begin()
        {
            // One progress step for the flasher, one for the options and one for the end of the
            // transfer, plus one per chunk. For example, 3000 bytes with a part size of 1024 give
            // 2 + 1 = 3 chunks, so 6 steps of 16.67% each.
            int nsteps = 3 + firmware.firmware.Length / FirmwarePartSize;

            if (firmware.firmware.Length % FirmwarePartSize > 0)
                ++nsteps;

            percent_step = 100.0 / nsteps;

            state = WorkState.send_flasher;
        }

        private void SendFlasher()
        {
            WriteLog("sending flasher...");

            #region 1_14
            // The whole flasher resource goes out in one write, and the device must ACK it before
            // synchronisation starts.
            Write(Resources.Flasher_1_14, ReadDataTimeout);
            #endregion

            IncrementPercent();
            state = WorkState.wait_ack_after_flasher;
        }
        
        private void WaitAckAfterFlasher()
        {
            WaitAckAndGoNextState(WorkState.send_host_ready);
        }

        private void SendHostReady()
        {
            WriteLog("sending host ready...");
            // HOST_READY is written with the synchronization timeout rather than ReadDataTimeout,
            // because this write is repeated on every retry of WaitAckHostReady.
            Write(HOST_READY, SynchronizationRepeatTimeout_ms);
            state = WorkState.wait_ack_host_ready;
        }

        private void WaitAckHostReady()
        {
            try
            {
                WaitAckAndGoNextState(WorkState.send_firmware_options);
            }
            catch
            {
                // Any failure, whether a timeout or a NACK, counts as one attempt and sends
                // HOST_READY again. repeat_number is not reset here, so it starts from whatever
                // value the base class holds.
                ++repeat_number;

                if (repeat_number < SynchronizationRepeatNumber)
                    state = WorkState.send_host_ready;
                else
                    throw new Exception("Ошибка первичного загрузчика! Нет ответа от устройства!");
            }
        }

        private void SendFirmwareOptions()
        {
            // The options block is built from BitConverter values, so the field bytes follow the
            // machine byte order, which is little-endian on usual hardware. The CRC field comes
            // from two calls: the CRC over the four length bytes is passed, together with the
            // image, to a second calculate_ether_crc32 call, so the value depends on both the
            // length and the image.
            List<byte> bytes = new List<byte>();
            //Firmware Length
            bytes.AddRange(BitConverter.GetBytes(firmware.firmware.Length));
            //Memory type
            bytes.AddRange(BitConverter.GetBytes(MemoryTypeSQI));
            //Firmware CRC
            bytes.AddRange(BitConverter.GetBytes(CRC.calculate_ether_crc32(CRC.calculate_ether_crc32(BitConverter.GetBytes(firmware.firmware.Length)), firmware.firmware)));
            //Firmware memory location address
            bytes.AddRange(BitConverter.GetBytes(MemoryAddressSQI));
            //Firmware address offset
            bytes.AddRange(BitConverter.GetBytes(MemoryAddressEntryOffset));
            // This is an unlabelled four-byte zero field placed between the address offset and the
            // command byte.
            bytes.AddRange(BitConverter.GetBytes(0));
            //Command: 0 - ничего, 1 - полная очитска nvm памяти 
            bytes.Add(Settings.Default.is_clean_nvram ? (byte)1 : (byte)0);
            // Three zero bytes fill out the one-byte command into a four-byte slot ahead of the
            // NVM fields.
            bytes.AddRange(new byte[] {0, 0, 0});
            //nvm flash adddress
            bytes.AddRange(BitConverter.GetBytes(NVM_FLASH_OFFSET));
            //nvm flash erase size
            bytes.AddRange(BitConverter.GetBytes(NVM_FLASH_ERASE_SIZE));
            //Reserved
            bytes.AddRange(BitConverter.GetBytes(0U));
            //Reserved
            bytes.AddRange(BitConverter.GetBytes(0U));
            //Reserved
            bytes.AddRange(BitConverter.GetBytes(0U));
            //Reserved
            bytes.AddRange(BitConverter.GetBytes(0U));

            WriteLog("sending firmware options...");
            // The device's ACK of this block is read next. After it, further ACKs arrive without
            // any more host writes until the first chunk.
            Write(bytes.ToArray(), ReadDataTimeout);
            
            IncrementPercent();
            state = WorkState.wait_ack_firmware_options;
        }
        
        private void WaitAckFirmwareOptions()
        {
            WaitAckAndGoNextState(WorkState.start_wait_device_configure);
        }
              
        private void StartWaitDeviceConfigure()
        {
            // The no-argument Start arms the timer for the memory-configuration ACK, which the
            // device sends on its own after accepting the options.
            read_timer.Start();
            state = WorkState.wait_ack_device_configure;
        }

        private void WaitAckDeviceConfigure()
        {
            WaitAckAndGoNextState(WorkState.start_wait_flash_erase,
                                   "Нет подтверждения завершения настроек памяти!");
        }

        private void StartWaitFlashErase()
        {
            // Erase is awaited with EraseTimeout instead of the default read window.
            read_timer.Start(EraseTimeout);
            state = WorkState.wait_ack_flash_erase;
        }

        private void WaitAckFlashErase()
        {
            WaitAckAndGoNextState(WorkState.start_wait_nvm_erase,
                                   "Нет подтверждения окончания стирания памяти программ!");
        }

        private void StartWaitNvmErase()
        {
            // This must match the command byte sent in SendFirmwareOptions. The device is only
            // waited on for an NVM-erase ACK when that byte asked for a clean.
            if (Settings.Default.is_clean_nvram)
            {
                read_timer.Start(EraseTimeout);
                state = WorkState.wait_ack_nvm_erase;
            }
            else
            {
                state = WorkState.send_firmware_part;
            }
        }

        private void WaitAckNvmErase()
        {
            WaitAckAndGoNextState(WorkState.send_firmware_part, "Нет подтверждения окончания стирания настроек!");
        }

        private void SendFirmwarePart()
        {
            if (firmware_offset < firmware.firmware.Length)
            {
                // The last chunk takes whatever remains. For example, 3000 bytes with a part size
                // of 1024 go out as 1024, 1024 and 952, after which firmware_offset equals the
                // length.
                int firmware_part_length = (firmware_offset + FirmwarePartSize <= firmware.firmware.Length) ?
                                            (FirmwarePartSize) : (firmware.firmware.Length - firmware_offset);

                WriteLog("sending firmware part (" + firmware_part_length.ToString() + ")...");
                Write(firmware.firmware.Skip(firmware_offset).Take(firmware_part_length).ToArray(),
                                             ReadDataTimeout);

                firmware_offset += firmware_part_length;
                IncrementPercent();
                state = WorkState.wait_ack_firmware_part;
            }
            else
            {
                // This is the final progress step, counted as one of the three fixed steps in
                // Begin. The timer is re-armed for the device's verdict on the image CRC.
                IncrementPercent();
                read_timer.Start();
                state = WorkState.wait_ack_crc_check;
            }
        }

        private void WaitAckFirmwarePart()
        {
            WaitAckAndGoNextState(WorkState.send_firmware_part, "Нет подтверждения приема порции ПО!");
        }

        private void WaitAckCrcCheck()
        {
            // The device's ACK of its CRC check is the last one; the end state then clears
            // IsWorking.
            WaitAckAndGoNextState(WorkState.end, "Ошибка подсчета контрольной суммы переданного ПО!");
        }
    }
}
