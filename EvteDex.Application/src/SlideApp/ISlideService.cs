/*
 * Declares slide operations over the Slide entity. Create and Update take a request plus a file
 * URL string, Delete returns an int, and GetSlide takes a CreateSlideRequest instead of an id.
 */
using EvteDex.Application.SlideApp.Dtos;
using EvteDex.Migrations.Entities;
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace EvteDex.Application.SlideApp;

public interface ISlideService
{
    Slide Create(CreateSlideRequest request, string urlFile);
    Slide GetById(int id);
    Task<Slide> Update(UpdateSlideRequest request, string urlFile);
    Task<int> Delete(int id);
    Task<List<Slide>> GetAll();
    Task<List<Slide>> GetSlide(CreateSlideRequest request);
}
