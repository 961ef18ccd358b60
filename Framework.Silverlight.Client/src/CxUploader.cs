using System;
using System.IO;
using System.Security.Cryptography;
using Framework.Silverlight.Client.AppServer;
using System.ServiceModel;

namespace Framework.Silverlight.Client
{
	/// <summary>
	/// Sends a stream to the server in checksummed chunks of ChunkSize bytes (102400) and resends
	/// chunks that fail.
	/// </summary>
	public class CxUploader
	{
		/// <summary>
		/// Остановлена ли загрузка файла.
		/// </summary>
		private bool m_StopUpload;

		public event DxUploadProgressChanged UploadProgressChanged;

		public CxUploader()
		{
			ChunkSize = 1024 * 100;
			RetryCount = 10;
		}

		public int ChunkSize
		{
			get;
			private set;
		}

		public int RetryCount
		{
			get;
			private set;
		}

		/// <summary>
		/// Upload file by chunks
		/// </summary>
		public Guid Upload(Stream stream, string entityUsageId, string attributeId)
		{
			// Chunks 0 to chunkCount inclusive are sent. For example, a 256000-byte stream gives
			// chunkCount 2 and chunks of 102400, 102400 and 51200 bytes.
			long chunkCount   = stream.Length / ChunkSize;
			int chunkNum      = 0;
			CxWebserviceProxy proxy = new CxWebserviceProxy();
			CxUploadData      uploadData = new CxUploadData();
			CxUploadParams    uploadParams = new CxUploadParams();
			CxUploadResponse  response = new CxUploadResponse();
			SHA1Managed      checkSum = new SHA1Managed();
			DateTime         startTime;
			// Counts retries over the whole upload, not per chunk; it is never reset.
			int              retryCount = 0;

			// каждое новая выгрузка и позиционирование файла начинаем сначала 
			stream.Position  = 0;

			do
			{
				try
				{
					InitUploadData(uploadData, stream, chunkNum, response.UploadId);

					// SHA-1 of the bytes sent; the checksum the server returns must match it.
					byte[] chunkSrc = checkSum.ComputeHash(uploadData.Data);

					startTime = DateTime.Now;


					// Only the first chunk carries the target and the file length. Later chunks
					// rely on the UploadId that the server returned.
					if (chunkNum == 0)
					{
						uploadParams.EntityUsageId   = entityUsageId;
						uploadParams.AttributeId     = attributeId;
						uploadParams.FileLenght  = stream.Length;
						uploadParams.ChunkSize   = ChunkSize;

						response = proxy.Upload(uploadData, uploadParams);
					}
					else
					{
						
						uploadParams.EntityUsageId = null;
						uploadParams.AttributeId = null;

						response = proxy.Upload(uploadData, uploadParams);
					}
					// проверка прошла без передачи исключения
					// результат - корректно выгружен чанк
					ValidateResponce(response, chunkSrc);
				}
				catch
				{
					// Any failure, a checksum mismatch included, resends the same chunk because
					// chunkNum is unchanged. After RetryCount retries the exception propagates.
					if (retryCount < RetryCount)
					{
						retryCount++;
						// пробуем передать чанк еще раз
						continue;
					}
					else
					{
						throw;
					}
				}

				// значение положения файла в байтах после выгрузки чанка
				long writeEndPosition = Math.Min(ChunkSize * (long)(chunkNum + 1), stream.Length);

				// Integer division runs before Floor. For example, 102400 * 100 / 256000 gives 40.
				double percent = Math.Floor((double)(writeEndPosition * 100 / (stream.Length > 0 ? stream.Length : 1)));
				float speed = CalculateSpeed(startTime, ChunkSize);
				
				OnUploadProgressChanged(
					new CxUploadProgressChangedEventArgs(writeEndPosition, percent, stream.Length, speed));

				chunkNum++;
			}
			while (chunkNum <= chunkCount && !m_StopUpload);

			// Reports 100 percent after the loop, also when it ended through StopUpload.
			OnUploadProgressChanged(
				new CxUploadProgressChangedEventArgs(stream.Length, 100, stream.Length, 0));

			return response.UploadId;
		}

		/// <summary>
		/// Проверяет корректность загрузки чанка
		/// </summary>
		/// <remarks>
		/// бросает ExWebServiceException 
		/// с проставленной CxCoreErrorContainer
		/// в случае передачи / удаления чанка без сцепления
		/// с основным приложением
		/// </remarks>
		private void ValidateResponce(CxUploadResponse response, byte[] chunkSrc)
		{
			// есть ошибочка - теперь смотрим какая
			if (response.UploadError != null)
			{
				throw new ExWebServiceException(response.UploadError.Message) { ErrorContainer = response.UploadError };
			}

			for (int i = 0; i < chunkSrc.Length; i++)
			{
				if (chunkSrc[i] != response.CheckSum[i])
					throw new ExApplicationException("Bad check sum.");
			}
		}

		/// <summary>
		/// Инициализировать данные по загружаемому чанку
		/// </summary>
		private void InitUploadData(CxUploadData uploadData, Stream fileStream, int chunkNumber, Guid uploadId)
		{
			long chunkStart = GetPointerByChunkNumber(chunkNumber);

			uploadData.Data = new byte[GetChunkSize(chunkStart, chunkNumber, fileStream.Length, ChunkSize)];

			// установить указатель на начало чанка
			fileStream.Position = (int)chunkStart;

			// читаем чанк
			fileStream.Read(uploadData.Data, 0, uploadData.Data.Length);

			uploadData.ChunkNumber = chunkNumber;
			uploadData.UploadId = uploadId;
		}

		/// <summary>
		/// Возвращает позицию для чанка в потоке данных
		/// </summary>
		/// <param name="chunkNumber">Номер чанка</param>
		/// <returns>Позиция</returns>
		protected long GetPointerByChunkNumber(long chunkNumber)
		{

			return ChunkSize * chunkNumber;
		}

		/// <summary>
		/// Возвращает размер чанка по номеру и размеру
		/// </summary>
		protected long GetChunkSize(long pointer, long chunkNumber, long fileLenght, int chunkSize)
		{
			// A stream shorter than one chunk is sent whole.
			if (fileLenght < chunkSize) return fileLenght;

			// For example, with length 256000 and pointer 204800, 307200 exceeds 255999, so 51200
			// bytes remain.
			if ((pointer + chunkSize) <= fileLenght - 1)
				return chunkSize;
			else 
				return (fileLenght - pointer);
		}

		protected virtual void OnUploadProgressChanged(CxUploadProgressChangedEventArgs e)
		{
			if (UploadProgressChanged != null)
			{
				UploadProgressChanged(this, e);
			}
		}

		/// <summary>
		/// Возвращает скорость загрузки в kb/с
		/// </summary>
		private float CalculateSpeed(DateTime startTime, int chunkSize)
		{
			// A chunk sent within the clock's resolution counts as one tick, not as zero.
			long duration = Math.Max(1, (DateTime.Now - startTime).Ticks);

			long second = new TimeSpan(0, 0, 0, 1).Ticks;

			// Bytes per second divided by 1024. For example, 102400 bytes in half a second gives
			// 200.
			return (chunkSize * second / duration) / 1024;
		}

		/// <summary>
		/// Остановить загрузку файла.
		/// </summary>
		public void StopUpload()
		{
			// Checked only after a chunk succeeds, so the chunk in progress still finishes.
			m_StopUpload = true;
		}

		public bool IsStoped
		{
			get
			{
				return m_StopUpload;
			}
		}

	}
}
