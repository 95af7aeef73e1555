using System;
using System.Linq;
using System.Security.Cryptography;
using Pelremex.Entities.Basic.Enums;

namespace Pelremex.Entities.Basic.Static;

public static class Auxiliar
{
    /// <summary>
    /// Permite generar una cadena aleatoria con numeros y letras
    /// </summary>
    /// <param name="length"></param>
    /// <returns></returns>
    public static string GenerateRandomKey(this int length)
    {
        // Each character is drawn independently from 62 letters and digits using the cryptographic
        // generator. A length of 0 returns an empty string, and a negative length makes
        // Enumerable.Repeat throw.
        return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789", length)
            .Select(s => s[RandomNumberGenerator.GetInt32(s.Length)]).ToArray());
    }
    /// <summary>
    /// Permite convertir lo bytes de almacenamiento a MB
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public static double ConvertByteToMB(this long bytes)
    {
        // Converts with 1024-based units and rounds to two decimals. For example, 1572864 bytes
        // gives 1.5.
        return Math.Round(bytes / 1024f / 1024f, 2);
    }

    /// <summary>
    /// Método de extensión para convertir de cualquier unidad de almacenamiento a bytes.
    /// </summary>
    /// <param name="size">El tamaño en la unidad de almacenamiento.</param>
    /// <param name="unit">La unidad de almacenamiento (Byte, Kilobyte, Megabyte, Gigabyte, Terabyte, Petabyte).</param>
    /// <returns>El tamaño en bytes.</returns>
    public static long ConvertToBytes(this long size, TypeStorage unit)
    {
        // The multiplications run unchecked by default, so values past long.MaxValue wrap around.
        // For Petabyte, a size above 8191 already overflows.
        switch (unit)
        {
            case TypeStorage.Byte:
                return size;
            case TypeStorage.Kilobyte:
                return size * 1024L;
            case TypeStorage.Megabyte:
                return size * 1024L * 1024L;
            case TypeStorage.Gigabyte:
                return size * 1024L * 1024L * 1024L;
            case TypeStorage.Terabyte:
                return size * 1024L * 1024L * 1024L * 1024L;
            case TypeStorage.Petabyte:
                return size * 1024L * 1024L * 1024L * 1024L * 1024L;

            default:
                // Only reached for enum values outside the listed cases, such as integers cast to
                // TypeStorage.
                throw new ArgumentException("Unidad de almacenamiento no válida");
        }
    }



}
