/*
 * Upgrades a device's firmware over a serial port as a state machine driven by repeated Process
 * calls. It first sends the text command $PSTMFWUPGRADE and waits for an OK or ERROR reply. Then,
 * at 115200 baud, it repeats a four-byte flasher identifier until the device returns the sync
 * word. Next it sends a start byte and a 20-byte image options block, then switches the port to
 * the work baud rate chosen by baud_rate_index. At the new rate it repeats FLASHER_READY until it
 * gets an ACK, then waits for a second ACK, a program-flash erase ACK, an optional NVM erase ACK,
 * one ACK per firmware chunk, and a final CRC-check ACK. WaitResponse matches expected bytes at
 * the head of the input buffer, and any timeout or explicit error is logged by Process and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO.Ports;

using nornelix.Properties;

namespace nornelix
{
    class worker_upgrade : worker
    {
        public const uint TESEO2_FLASHER_IDENTIFIER = 0xBCF53C34;
        public const uint TESEO2_FLASHER_SYNC = 0x838F583B;
        public const byte DEVICE_START_COMMUNICATION = 0xA3;
        public const byte FLASHER_READY = 0x4A;
        public const int NVM_FLASH_OFFSET = 0x100000; // экстернал флеш. 
        public const int NVM_FLASH_ERASE_SIZE = 0x100000; // экстернал флеш.
        public const byte NACK = 0xDD; // устройство, отвечая на лоадер, ответит на лоадер 0xDD

        /// <summary>
        /// The identifier handshake always runs at this rate, whatever rate the port was opened
        /// with.
        /// </summary>
        private const int StartUpgradeBaudRate = 115200;
        private const byte DefaultWorkBaudRateIndex = 1;
        /// <summary>
        /// Work rates are looked up by baud_rate_index. That index is also sent to the device in
        /// byte B3 of the image options, so both sides switch to the same entry.
        /// </summary>
        private static int[] WorkBaudRate = {57600, 115200, 230400, 460800, 921600};

        /// <summary>
        /// The default index 1 selects 115200, the same as StartUpgradeBaudRate, so by default
        /// ChangeBaudRate leaves the port alone.
        /// </summary>
        private byte baud_rate_index = DefaultWorkBaudRateIndex;

        /// <summary>
        /// The start_read_* states only arm the read timer and advance the progress bar, while the
        /// read_* states poll the buffer until their expected bytes arrive or the timer expires.
        /// </summary>
        private enum WorkState
        {
            begin,
            send_upgrade_message,
            read_upgrade_message_response,
            send_flasher_idendifier,
            read_flasher_idendifier_sync,
            send_start_communication,
            read_start_communication_ack,
            send_image_options,
            change_baud_rate,
            send_flasher_ready,
            read_flasher_ready_ack,
            start_read_flasher_ready_second_ack,
            read_flasher_ready_second_ack,
            start_read_flash_erase_ack,
            read_flash_erase_ack,
            start_read_nvm_erase_ack,
            read_nvm_erase_ack,
            send_firmware_part,
            read_firmware_part_ack,
            read_crc_check_ack,
            end
        }

        private WorkState state;
        
         public worker_upgrade(firmware_file _firmware) : base(_firmware)
        {
            if (firmware.firmware_type != firmware_file.FirmwareType.upgrade)
                throw new Exception("Неверный тип ПО для модулей OBRORIA!");

            WriteLog("upgrading...");
        }

        public override void Process()
        {
            try
            {
                ReadToBuffer();

                switch (state)
                {
                    case WorkState.begin: Begin(); break;
                    case WorkState.send_upgrade_message: SendUpgradeMessage(); break;
                    case WorkState.read_upgrade_message_response: ReadUpgradeMessageResponse(); break;
                    case WorkState.send_flasher_idendifier: SendFlasherIdentifier(); break;
                    case WorkState.read_flasher_idendifier_sync: ReadFlasherIdentifierSync(); break;
                    case WorkState.send_start_communication: SendStartCommunication(); break;
                    case WorkState.read_start_communication_ack: ReadStartCommunicationAck(); break;
                    case WorkState.send_image_options: SendImageOptions(); break;
                    case WorkState.change_baud_rate: ChangeBaudRate(); break;
                    case WorkState.send_flasher_ready: SendFlasherReady(); break;
                    case WorkState.read_flasher_ready_ack: ReadFlasherReadyAck(); break;
                    case WorkState.start_read_flasher_ready_second_ack: StartReadFlasherReadySecondAck(); break;
                    case WorkState.read_flasher_ready_second_ack: ReadFlasherReadySecondAck(); break;
                    case WorkState.start_read_flash_erase_ack: StartReadFlashEraseAck(); break;
                    case WorkState.read_flash_erase_ack: ReadFlashEraseAck(); break;
                    case WorkState.start_read_nvm_erase_ack: StartReadNvmEraseAck(); break;
                    case WorkState.read_nvm_erase_ack: ReadNvmEraseAck(); break;
                    case WorkState.send_firmware_part: SendFirmwarePart(); break;
                    case WorkState.read_firmware_part_ack: ReadFirmwarePartAck(); break;
                    case WorkState.read_crc_check_ack: ReadCrcCheckAck(); break;
                    
                    case WorkState.end: IsWorking = false;  break;
                }
            }
            catch (Exception e)
            {
                WriteLog(e.Message);
                throw e;
            }
        }

        /// <summary>
        /// It moves to next_state only when the buffer begins with every byte of response, and by
        /// default it removes those bytes. Too few bytes, or a mismatch at the head, leaves the
        /// state unchanged for the next Process call. Only the timer expiring throws.
        /// </summary>
        private void WaitResponse(WorkState next_state, 
                                  byte[] response, 
                                  string error_str = "Нет ответа от устройства!",
                                  bool is_delete_founded = true)
        {
            if (!read_timer.IsTimeout())
            {
                int count = 0;

                // The loop is bounded by both lengths. With a four-byte response and two matching
                // bytes buffered, count reaches 2 and the check below waits for more input.
                for(int i = 0; (i < inputBuffer.Count) && (i < response.Length); ++i)
                {
                    if (inputBuffer[i] != response[i])
                        break;

                    ++count;
                }

                // Matching is anchored at index 0, so the expected bytes must be the oldest bytes
                // in the buffer. A stray byte ahead of them prevents a match until the timeout.
                if (count == response.Length)
                {
                    if (is_delete_founded)
                        inputBuffer.RemoveRange(0, response.Length);

                    state = next_state;
                }
            }
            else
            {
                throw new Exception(error_str);
            }
        }
        
        private void WaitResponse(WorkState next_state,
                                 byte response,
                                 string error_str = "Нет ответа от устройства!")
        {
            // This overload is for single-byte replies such as ACK and always consumes the matched
            // byte.
            WaitResponse(next_state, new byte[] { response }, error_str);
        }
            
        private void Begin()
        {
            // Six fixed progress steps, a seventh when the NVM is erased, plus one per chunk. For
            // example, 3000 bytes with a part size of 1024 give 3 chunks and, without the erase,
            // 9 steps of 11.11% each.
            int nsteps = 6 + firmware.firmware.Length / FirmwarePartSize;

            if (firmware.firmware.Length % FirmwarePartSize > 0)
                ++nsteps;

            if (Settings.Default.is_clean_nvram)
                ++nsteps;

            percent_step = 100.0 / nsteps;

            state = WorkState.send_upgrade_message;
        }

        private void SendUpgradeMessage()
        {
            // The command is plain text ending with the platform newline, unlike the binary
            // packets that follow.
            byte[] data = Encoding.UTF8.GetBytes("$PSTMFWUPGRADE" + Environment.NewLine);
            Write(data, ReadDataTimeout);
            WriteLog("sending: $PSTMFWUPGRADE...");

            IncrementPercent();
            state = WorkState.read_upgrade_message_response;
        }

        private void ReadUpgradeMessageResponse()
        {
            if (!read_timer.IsTimeout())
            {
                if (inputBuffer.Count > 0)
                {
                    // The whole buffer is decoded and searched on every poll, so the reply is
                    // found even when it arrives split across reads or after other text. Nothing
                    // is removed from the buffer here.
                    string response = Encoding.UTF8.GetString(inputBuffer.ToArray());

                    if (response.Contains("$PSTMFWUPGRADEOK"))
                    {
                        WriteLog("found response: $PSTMFWUPGRADEOK");
                        state = WorkState.send_flasher_idendifier;
                    }
                    else if (response.Contains("$PSTMFWUPGRADEERROR"))
                    {
                        WriteLog("found response: $PSTMFWUPGRADEERROR");
                        throw new Exception("Ошибка перехода в режим обновления ПО!");
                    }
                }
            }
            else
            {
                throw new Exception("Нет ответа на комаду перехода в режим обновления ПО!");
            }
        }

        private void SendFlasherIdentifier()
        {
            // This also runs on each identifier retry, so the rate is forced back to 115200 every
            // time.
            if (port.BaudRate != StartUpgradeBaudRate)
            {
                port.BaudRate = StartUpgradeBaudRate;
                WriteLog("changing baudrate...");
            }

            WriteLog("sending TESEO2_FLASHER_IDENTIFIER...");
            // Both the identifier and the expected sync word come from BitConverter, so they use
            // the same byte order.
            Write(BitConverter.GetBytes(TESEO2_FLASHER_IDENTIFIER), SynchronizationRepeatTimeout_ms);

            state = WorkState.read_flasher_idendifier_sync;
        }

        private void ReadFlasherIdentifierSync()
        {
            try
            {
                // A timeout throws inside WaitResponse, and this catch turns it into a retry of
                // the identifier.
                WaitResponse(WorkState.send_start_communication, BitConverter.GetBytes(TESEO2_FLASHER_SYNC));
            }
            catch
            {
                // repeat_number is shared with the FLASHER_READY loop and is only reset in
                // ChangeBaudRate.
                ++repeat_number;

                if (repeat_number < SynchronizationRepeatNumber)
                    state = WorkState.send_flasher_idendifier;
                else
                    throw new Exception("Ошибка загрузчика! Нет ответа от устройства!");
            }
        }
        
        private void SendStartCommunication()
        {
            WriteLog("sending DEVICE_START_COMMUNICATION...");
            Write(DEVICE_START_COMMUNICATION, ReadDataTimeout);

            IncrementPercent();
            state = WorkState.read_start_communication_ack;
        }

        private void ReadStartCommunicationAck()
        {
            WaitResponse(WorkState.send_image_options, ACK, "Нет ответа на команду начала обмена!");
        }

        /// <summary>
        /// The block follows the 20-byte layout listed below: four option bytes, then four 32-bit
        /// fields. The CRC is built the same way as in the full update: the length bytes' CRC is
        /// fed into a second call over the image.
        /// </summary>
        private void SendImageOptions()
        {
            //B0 - Clean NVM 
            //B1 - WriterOptions 
            //B2 - BootloaderOptions? 
            //B3 - BaudrateIndex 
            //uint32_t FlashImageSize 
            //uint32_t FlashimageCRC32 
            //uint32_t NvmFlashOffset 
            //uint32_t NvmFlashEraseSize 
            //size: 20

            List<byte> data = new List<byte>();

            //B0
            data.Add(Settings.Default.is_clean_nvram ? (byte)1 : (byte)0);
            //B1-B2
            data.AddRange(new byte[] {0, 0});
            //B3
            data.Add(baud_rate_index);
            //Firmware length
            data.AddRange(BitConverter.GetBytes(firmware.firmware.Length));
            //Firmware CRC
            data.AddRange(BitConverter.GetBytes(CRC.calculate_ether_crc32(CRC.calculate_ether_crc32(
                                                                              BitConverter.GetBytes(firmware.firmware.Length)),
                                                                          firmware.firmware)));
            //Nvm flash adddress
            data.AddRange(BitConverter.GetBytes(NVM_FLASH_OFFSET));
            //Nvm flash erase size
            data.AddRange(BitConverter.GetBytes(NVM_FLASH_ERASE_SIZE));

            WriteLog("sending image options...");
            // No reply to this block is awaited. The next state changes the port rate at once, and
            // the device's answers are then read at the work rate.
            Write(data.ToArray(), ReadDataTimeout);

            IncrementPercent();
            state = WorkState.change_baud_rate;
        }

        private void ChangeBaudRate()
        {
            // The index must stay between 0 and 4, or this lookup throws.
            if (port.BaudRate != WorkBaudRate[baud_rate_index])
            {
                port.BaudRate = WorkBaudRate[baud_rate_index];
                WriteLog("changing baudrate...");
            }

            // The FLASHER_READY retries get a full count of SynchronizationRepeatNumber,
            // regardless of how many identifier attempts were used.
            repeat_number = 0;
            state = WorkState.send_flasher_ready;
        }

        private void SendFlasherReady()
        {
            WriteLog("sending FLASHER_READY...");
            Write(FLASHER_READY, SynchronizationRepeatTimeout_ms);
            state = WorkState.read_flasher_ready_ack;
        }

        private void ReadFlasherReadyAck()
        {
            try
            {
                // The first ACK at the new rate shows that both sides switched speed. A timeout
                // leads to another FLASHER_READY.
                WaitResponse(WorkState.start_read_flasher_ready_second_ack, ACK);
            }
            catch
            {
                ++repeat_number;

                if (repeat_number < SynchronizationRepeatNumber)
                    state = WorkState.send_flasher_ready;
                else
                    throw new Exception("Нет ответа после смены скорости обмена!");
            }
        }

        private void StartReadFlasherReadySecondAck()
        {
            // The second ACK gets a fresh ReadDataTimeout window, and the progress step for the
            // handshake is counted here.
            read_timer.Start(ReadDataTimeout);
            IncrementPercent();
            state = WorkState.read_flasher_ready_second_ack;
        }
        
        private void ReadFlasherReadySecondAck()
        {
            WaitResponse(WorkState.start_read_flash_erase_ack, ACK,
                         "Нет второго ответа после смены скорости обмена!");
        }

        private void StartReadFlashEraseAck()
        {
            // Erase replies get EraseTimeout instead of the read window used for other replies.
            read_timer.Start(EraseTimeout);
            IncrementPercent();
            state = WorkState.read_flash_erase_ack;
        }

        private void ReadFlashEraseAck()
        {
            WaitResponse(WorkState.start_read_nvm_erase_ack, ACK,
                        "Нет подтвеждения стирания памяти программ!");
        }

        private void StartReadNvmEraseAck()
        {
            // This is tied to byte B0 of the image options. The NVM-erase wait, and its extra
            // progress step counted in Begin, happen only when that byte asked for a clean.
            if (Settings.Default.is_clean_nvram)
            {
                read_timer.Start(EraseTimeout);
                IncrementPercent();
                state = WorkState.read_nvm_erase_ack;
            }
            else
            {
                state = WorkState.send_firmware_part;
            }
        }

        private void ReadNvmEraseAck()
        {
            WaitResponse(WorkState.send_firmware_part, ACK,
                        "Нет подтверждения стирания настроек!");
        }

        private void SendFirmwarePart()
        {
            if (firmware_offset < firmware.firmware.Length)
            {
                // As an example, a 3000-byte image with a part size of 1024 is sent as 1024, 1024
                // and 952 bytes, each followed by a wait for ACK.
                int firmware_part_length = (firmware_offset + FirmwarePartSize <= firmware.firmware.Length) ?
                                          (FirmwarePartSize) : (firmware.firmware.Length - firmware_offset);

                WriteLog("sending firmware part (" + firmware_part_length.ToString() + ")...");
                Write(firmware.firmware.Skip(firmware_offset).Take(firmware_part_length).ToArray(),
                      ReadDataTimeout);

                firmware_offset += firmware_part_length;
                state = WorkState.read_firmware_part_ack;
            }
            else
            {
                // Once every byte is sent, the timer is re-armed with its default and the device's
                // checksum verdict is awaited.
                read_timer.Start();
                state = WorkState.read_crc_check_ack;
            }

            // This runs on every call, so each chunk and the final pass after the last chunk each
            // add one step, as counted in Begin.
            IncrementPercent();
        }

        private void ReadFirmwarePartAck()
        {
            WaitResponse(WorkState.send_firmware_part, ACK,
                        "Нет подтверждения приема порции ПО!");
        }

        private void ReadCrcCheckAck()
        {
            // The CRC ACK completes the upgrade; in the end state IsWorking is set to false.
            WaitResponse(WorkState.end, ACK, "Ошибка подсчета контрольной суммы переданного ПО!");
        }
    }
}
